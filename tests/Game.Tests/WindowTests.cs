/*
 * Exercises IMGUI dialogs, widgets and the shared string table: each test builds a component,
 * steps frames and reads the drawn controls back from EngineHost.GuiControls as "kind text" pairs.
 * The dialog must exist and have had a step before a question is asked. String tests change the
 * shared Strings table and reload it from strings.json in finally, so later tests see the default
 * text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class WindowTests : EngineTest
{
	static string[] Shown()
	{
		return EngineHost.GuiControls.Where(c => c.Kind != "window").Select(c => c.Kind + " " + c.Text).ToArray();
	}

	static void Press(string text)
	{
		// Fails with the missing control's text, then steps a frame so the handler's effects show.
		Assert.True(EngineHost.Press(text), "no control " + text);
		EngineHost.Step(1);
	}

	static ModalConfirmation Dialog()
	{
		return Make<ModalConfirmation>(Vector3.zero, m => { m.buttonStyle = "button"; m.textStyle = "text"; });
	}

	[Fact]
	public void ConfirmAnswersEachWayAndDropsASecondQuestion()
	{
		Dialog();
		EngineHost.Step(1);
		Assert.Empty(Shown());

		var answers = new List<bool>();
		ModalConfirmation.Confirm("Are you sure you want to quit?", "Quit", "Keep playing", answers.Add);
		// A second question while one is open is dropped: only the first is shown and answered.
		ModalConfirmation.Confirm("Something else?", "Yes", "No", answers.Add);
		EngineHost.Step(1);
		Assert.Equal(new[] { "label Are you sure you want to quit?", "button Quit", "button Keep playing" }, Shown());

		Press("Quit");
		Assert.Equal(new[] { true }, answers);
		// After an answer, the dialog takes up to half a second to leave the screen.
		EngineHost.Seconds(0.5f);
		Assert.Empty(Shown());

		ModalConfirmation.Confirm("Are you sure you want to quit?", "Quit", "Keep playing", answers.Add);
		EngineHost.Step(1);
		Press("Keep playing");
		Assert.Equal(new[] { true, false }, answers);
		EngineHost.Seconds(0.5f);
		Assert.Empty(Shown());
	}

	[Fact]
	public void AlertHasOneButtonThatAnswersTrue()
	{
		Dialog();
		EngineHost.Step(1);
		var answers = new List<bool>();
		ModalConfirmation.Alert("You have been disconnected.", "Leave", answers.Add);
		EngineHost.Step(1);
		Assert.Equal(new[] { "label You have been disconnected.", "button Leave" }, Shown());
		Press("Leave");
		Assert.Equal(new[] { true }, answers);
		EngineHost.Seconds(0.5f);
		Assert.Empty(Shown());
	}

	static string StringsFile { get { return File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", "strings.json")); } }

	[Fact]
	public void TheTextTableLoadsAtStartAndTakesTranslations()
	{
		try
		{
			Scenes.Register();
			EngineHost.LoadScene("start");
			Assert.Equal("Yes", Strings.yes);
			Assert.Equal("Are you sure you want to quit?", Strings.areYouSureYouWantToQuit);
			Assert.Equal("Continue", Strings.contin);
			Assert.Equal("Downloading level...", Strings.downloadingLevel3);
			// An unknown key returns the key itself.
			Assert.Equal("noSuchKey", Strings.Get("noSuchKey"));

			// Put changes the table, but the field changes only after DoStrings.
			Strings.Put("yes", "Aye");
			Assert.Equal("Yes", Strings.yes);
			Strings.DoStrings();
			Assert.Equal("Aye", Strings.yes);

			// A translation sent as a message takes effect on the next frame, not during Run.
			Program.Run("send TranslationManager SetTranslation {\"yes\": \"Ja\", \"no\": \"Nein\"}", TextWriter.Null);
			Assert.Equal("Aye", Strings.yes);
			EngineHost.Step(1);
			Assert.Equal("Ja", Strings.yes);
			Assert.Equal("Nein", Strings.no);
		}
		finally
		{
			Strings.UpdateStrings(StringsFile);
			Strings.DoStrings();
		}
	}

	[Fact]
	public void AnOpenSocialBundleFillsTheTable()
	{
		try
		{
			Make<OpenSocialStrings>(Vector3.zero, o => o.messageBundle = new TextAsset(
				"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<messagebundle>\n<msg name=\"yes\">Oui</msg>\n<msg name=\"map\">Carte</msg>\n</messagebundle>"));
			Assert.Equal("Oui", Strings.Get("yes"));
			Assert.Equal("Carte", Strings.map);
		}
		finally
		{
			Strings.UpdateStrings(StringsFile);
			Strings.DoStrings();
		}
	}

	class Bar : MonoBehaviour
	{
		public Texture full = new Texture { name = "full" }, empty = new Texture { name = "empty" };
		public Rect drawn;
		void OnGUI()
		{
			MuseWidgets.LifeBar(new Rect(10, 20, 200, 16), 0.25f, full, empty);
			drawn = GUILayoutUtility.GetLastRect();
		}
	}

	[Fact]
	public void LifeBarFillsInProportion()
	{
		Bar bar = Make<Bar>(Vector3.zero);
		EngineHost.Step(1);
		Assert.Equal(new[] { "image empty", "image full" }, Shown());
		// A quarter of 200 pixels: the full image is 50 wide and drawn over the empty one.
		Assert.Equal(new Rect(10, 20, 50, 16), bar.drawn);
	}
}
