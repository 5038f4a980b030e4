/*
 * Resolves a Steam account's avatar URL on a background thread and hands the result back on the
 * thread that calls Tick. ResolveAvatar picks an XPath by image size and starts an AvatarWorker,
 * which formats the account ID into the configured profile URL, loads that XML and reads the first
 * matching node's text. The worker's callbacks run on its own thread and only enqueue an event
 * under a lock; Tick, called regularly, drains both queues and raises AvatarResolved and
 * ErrorEncountered. The exception and event classes carry the account ID with the URL or the
 * cause.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

public class SteamResolverException : Exception
{
	public SteamResolverException() 
		: base() {}

	public SteamResolverException(string message)
		: base(message) {}

	public SteamResolverException(string message, System.Exception inner)
		: base(message, inner) {}

	// This constructor is needed for serialization.
	protected SteamResolverException(System.Runtime.Serialization.SerializationInfo info, 
		System.Runtime.Serialization.StreamingContext context) 
		: base(info, context) {}
}

public class SteamResolverEvent
{
	ulong accountIdLong;

	internal SteamResolverEvent(ulong accountIdLong)
	{
		this.AccountIDLong = accountIdLong;
	}

	public ulong AccountIDLong
	{
		get { return accountIdLong; }
		protected set { accountIdLong = value; }
	}
}

public class SteamResolverErrorEvent : SteamResolverEvent
{
	private Exception cause;

	internal SteamResolverErrorEvent(ulong accountIdLong, Exception cause)
		: base(accountIdLong)
	{
		this.Cause = cause;
	}

	public Exception Cause {
		get { return cause; }
		protected set { cause = value; }
	}
}

public class SteamAvatarResolutionEvent : SteamResolverEvent
{
	private string url = "";

	public SteamAvatarResolutionEvent(ulong accountIdLong, string url)
		: base(accountIdLong)
	{
		this.Url = url;
	}

	public string Url {
		get { return url; }
		protected set { url = value; }
	}
}


// Do not use directly. Only instantiated and controlled internally by the SteamXMLResolver class.
// Only returns a string value that is made available to the SteamXMLResolver through an event.
internal class AvatarWorker
{
	/// <summary>
	/// The 64-bit account ID is formatted in decimal into the public community profile URL, whose
	/// address comes from the settings.
	/// </summary>
	private static readonly string URL_FORMAT = MuseConfig.SteamProfileUrl;

	/// <summary>
	/// Read back by the resolver's handlers to tag queued events with the account.
	/// </summary>
	public ulong accountIdLong;
	public string xpath;

	public AvatarWorker(ulong accountIdLong, string xpath)
	{
		this.accountIdLong = accountIdLong;
		this.xpath = xpath;
	}

	private WorkerSuccess mySuccessHandler;
	public event WorkerSuccess SuccessHandler
	{
		// Synchronized locks on the worker instance, so subscribing and unsubscribing from
		// different threads does not corrupt the delegate.
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		add { mySuccessHandler += value; }

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		remove { mySuccessHandler -= value; }
	}

	private WorkerFailure myFailureHandler;
	public event WorkerFailure FailureHandler
	{
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		add { myFailureHandler += value; }

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		remove { myFailureHandler -= value; }
	}

	private void Succeed(string result)
	{
		if (mySuccessHandler != null)
		{
			// Invoked on the worker thread, not the thread that created the worker.
			mySuccessHandler(this, result);
		}
		// else - nobody cares about this event
	}

	private void Fail(Exception cause)
	{
		if (myFailureHandler != null)
		{
			myFailureHandler(this, cause);
		}
		// else - nobody cares about this event
	}


	public void ThreadRun()
	{
		// Network, XML or lookup failures all end in the catch and are reported through Fail,
		// never thrown to the caller.
		try
		{
			// sloppy but gets the job done
			string url = String.Format(URL_FORMAT, accountIdLong);
			XmlDocument xmlDoc = new XmlDocument();
			XmlReaderSettings settings = new XmlReaderSettings();
			// With DTDs prohibited, a document containing a DOCTYPE makes the reader throw, which
			// becomes a failure.
			settings.DtdProcessing = DtdProcessing.Prohibit;
			using (XmlReader reader = XmlReader.Create(url, settings))
			{
				xmlDoc.Load(reader);
			}

			XmlNodeList avatarUrl = xmlDoc.SelectNodes(xpath);
			// If the XPath matches nothing, the indexer returns null and reading InnerText throws,
			// which also becomes a failure.
			XmlNode avatarResult = avatarUrl[0];
			string avatarString = avatarResult.InnerText;

			Succeed(avatarString);
		}
		catch (Exception cause)
		{
			Fail(new SteamResolverException("Avatar URL could not be resolved.", cause));
		}
	}
}


public class SteamXMLResolver
{
	private Queue resolutionQueue;
	private Queue errorQueue;

	public SteamXMLResolver()
	{
		this.resolutionQueue = new Queue();
		this.errorQueue = new Queue();
	}

	private SteamResolverErrorHandler myErrorEncountered;
	public event SteamResolverErrorHandler ErrorEncountered
	{
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		add { myErrorEncountered += value; }

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		remove { myErrorEncountered -= value; }
	}

	private SteamAvatarResolutionHandler myAvatarResolved;
	public event SteamAvatarResolutionHandler AvatarResolved
	{
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		add { myAvatarResolved += value; }

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		remove { myAvatarResolved -= value; }
	}

	/// <summary>
	/// ResolveAvatar indexes this with the size enum cast to int, so the enum's values choose the
	/// path; one outside 0 to 2 throws IndexOutOfRangeException.
	/// </summary>
	private static string[] AVATAR_XPATHS = new string[]{
		"/profile/avatarIcon", "/profile/avatarMedium", "/profile/avatarFull"
	};

	/// <summary>
	/// Subscribes to the worker's events and runs it on a new thread.
	/// </summary>
	private void KickOffWorker(AvatarWorker worker)
	{
		worker.SuccessHandler += WorkerSucceeded;
		worker.FailureHandler += WorkerFailed;

		Thread t;
		try
		{
			// Each request starts its own thread.
			t = new Thread(worker.ThreadRun);
			t.Start();
		}
		catch (Exception cause)
		{
			// Only creating or starting the thread throws to the ResolveAvatar caller; errors
			// inside the worker arrive later through ErrorEncountered.
			throw new SteamResolverException("Thread could not be initialized.", cause);
		}
	}

	private void WorkerSucceeded(AvatarWorker worker, string avatarUrl)
	{
		// Called on the worker thread; the lock keeps Tick on the other thread from dequeuing at
		// the same moment.
		lock (resolutionQueue)
		{
			resolutionQueue.Enqueue(new SteamAvatarResolutionEvent(worker.accountIdLong, avatarUrl));
		}
		// A worker reports once, so this handler detaches itself after queuing the result.
		worker.SuccessHandler -= WorkerSucceeded;
	}

	private void WorkerFailed(AvatarWorker worker, Exception cause)
	{
		lock (errorQueue)
		{
			errorQueue.Enqueue(new SteamResolverErrorEvent(worker.accountIdLong, cause));
		}
		worker.FailureHandler -= WorkerFailed;
	}


	/// <summary>
	/// Call this method once per tick. It releases the events queued.
	/// </summary>
	public void Tick()
	{
		lock (resolutionQueue)
		{
			// Handlers are raised while the lock is held, so a worker finishing meanwhile waits in
			// WorkerSucceeded until this loop ends.
			while (resolutionQueue.Count > 0)
			{
				SteamAvatarResolutionEvent avatarEv = (SteamAvatarResolutionEvent) resolutionQueue.Dequeue();

				if (myAvatarResolved != null)
					myAvatarResolved(avatarEv);
			}
		}

		// All pending successes are raised before any errors, regardless of the order workers
		// finished.
		lock (errorQueue)
		{
			while (errorQueue.Count > 0)
			{
				SteamResolverErrorEvent ev = (SteamResolverErrorEvent) errorQueue.Dequeue();

				if (myErrorEncountered != null)
					myErrorEncountered(ev);
			}
		}
	}

	public void ResolveAvatar(ulong accountIdLong, SteamAvatarImageSizes size)
	{
		AvatarWorker worker = new AvatarWorker(accountIdLong, AVATAR_XPATHS[(int) size]);
		KickOffWorker(worker);
	}
}
