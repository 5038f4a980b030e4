/*
 * Single shared entry point for Steam use. Initialize starts the Steam API once and creates the
 * user callback adapter. Tick pumps Steam callbacks and then the avatar resolver. ShutDown stops
 * the API and clears the initialized flag. The User, Friends and Utils properties fetch fresh
 * interfaces from steam_wrap on each access, and the SteamID, AccountID and PersonaName getters
 * chain through them.
 */
using System.Runtime.CompilerServices;

public class SteamFacade {

    /// <summary>
    /// Set only by Initialize and ShutDown. It decides whether those methods call into the Steam
    /// API.
    /// </summary>
    private bool initialized;
    private CSUserCallbackAdapter userCallbacks;
    public event AvatarUpdatedHandler AvatarUpdated;

    private byte[] avatarImage;

    private string errorMessage;

    private SteamXMLResolver avatarResolver;

    /// <summary>
    /// Built once when the type initializes. The private constructor means this is the only
    /// instance.
    /// </summary>
    private static readonly SteamFacade instance = new SteamFacade();

    /// <summary>
    /// Starts with no avatar image, an empty error message and a new resolver, so Tick can use
    /// AvatarResolver before Initialize is called.
    /// </summary>
    private SteamFacade() {
        this.AvatarImage = null;
        this.ErrorMessage = "";
        AvatarResolver = new SteamXMLResolver();

    }

    public static SteamFacade Instance {
        get {
            return instance;
        }
    }


    public bool Initialized {
        get {
            return initialized;
        }
    }

    internal CSUserCallbackAdapter UserCallbacks {
        get {
            return userCallbacks;
        }
        set {
            userCallbacks = value;
        }
    }

    public byte[] AvatarImage {
        get {
            return avatarImage;
        }

        private set {
            avatarImage = value;
        }
    }

    public string ErrorMessage {
        get {
            return errorMessage;
        }

        protected set {
            errorMessage = value;
        }
    }

    public SteamXMLResolver AvatarResolver {
        get {
            return avatarResolver;
        }

        protected set {
            avatarResolver = value;
        }
    }

    /// <summary>
    /// Idempotent: once initialized, later calls skip SteamAPI_Init and return true. On failure
    /// ErrorMessage is set, but a later success does not clear it. The callback adapter is created
    /// only if none exists, so it survives a ShutDown and reinitialize cycle.
    /// </summary>
    public bool Initialize() {
        if (!initialized) {
            initialized = steam_wrap.SteamAPI_Init();
            if (!initialized) {
                this.ErrorMessage = "Could not initialize Steam. (SteamAPI_Init() failed)";
            }
            if (initialized && UserCallbacks == null) {
                UserCallbacks = new CSUserCallbackAdapter();
            }
        }
        return initialized;
    }

    /// <summary>
    /// Does not check initialized. Order matters: Steam callbacks run first, so the resolver's tick
    /// sees what they produced in the same frame.
    /// </summary>
    public void Tick() {
        steam_wrap.SteamAPI_RunCallbacks();
        this.AvatarResolver.Tick();
    }

    /// <summary>
    /// SteamAPI_Shutdown runs only if Initialize succeeded, but the flag is reset either way.
    /// </summary>
    public void ShutDown() {
        if (initialized) {
            steam_wrap.SteamAPI_Shutdown();
        }
        initialized = false;
    }

    public string GetFriendPersonaName(CSteamID steamID) {
        return Friends.GetFriendPersonaName(steamID);
    }

    /// <summary>
    /// Calls steam_wrap on every access instead of storing the interface.
    /// </summary>
    private ISteamUtils Utils {
        get {
            return steam_wrap.SteamUtils();
        }
    }

    public ISteamUser User {
        get {
            return steam_wrap.SteamUser();
        }
    }

    public ISteamFriends Friends {
        get {
            return steam_wrap.SteamFriends();
        }
    }

    /// <summary>
    /// Goes through User each time, which means a native call to fetch the interface and another to
    /// read the ID.
    /// </summary>
    public CSteamID SteamID {
        get {
            return User.SteamID;
        }
    }

    public uint AccountID {
        get {
            return SteamID.AccountID;
        }
    }

    /// <summary>
    /// Returns the full 64-bit ID from CSteamID.AccountIDLong, not only the 32-bit AccountID above.
    /// </summary>
    public ulong AccountIDLong {
        get {
            return SteamID.AccountIDLong;
        }
    }

    public string PersonaName {
        get {
            return Friends.PersonaName;
        }
    }
}
