/*
 * Builds a sequence of tutorial text panels, each a text sprite over a backing block, and shows
 * them one after another. OnShipLoaded starts DoTutorial, which first runs InitTutorial to
 * completion. InitTutorial waits for a UISpriteManager to exist, creates twelve panels and stores
 * them in tutorialSprites in display order. DoTutorial then walks that array, activating each
 * panel while deactivating the one two steps back, so at most two panels are active at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpriteTutorial : MonoBehaviour {

	UIGroup[] tutorialSprites;

	/// <summary>
	/// Font passed to every AddSpriteText call; as a public field on a MonoBehaviour it is
	/// serialized and can be assigned in the Unity inspector.
	/// </summary>
	public UIFont tutFont;

	public void Awake()
	{
		// Starts non-null and empty, so the field is never null before InitTutorial assigns the
		// built array.
		tutorialSprites = new UIGroup[0];
	}

	public void OnShipLoaded()
	{
		// Each call starts a separate run, which builds and shows its own set of panels.
		StartCoroutine(DoTutorial());
	}

	IEnumerator DoTutorial()
	{
		// Yielding on the nested coroutine suspends here until InitTutorial has found the sprite
		// manager and filled tutorialSprites.
		yield return StartCoroutine(InitTutorial());

		// currGroup is the panel activated in the previous step and lastGroup the one before it.
		// At i = 2, lastGroup is panel 0, which is deactivated as panel 2 is activated, leaving
		// panels 1 and 2 active.
		UIGroup currGroup = null;
		UIGroup lastGroup = null;

		for (int i = 0, iMax = tutorialSprites.Length; i < iMax; i++)
		{
			UIGroup nextGroup = tutorialSprites[i];

			// Null on the first two steps, when fewer than two panels have been shown.
			if (lastGroup != null)
			{
				lastGroup.Deactivate(0.5f);
			}

			if (nextGroup != null)
			{
				nextGroup.Activate(0.5f);
			}

			// Indices 0 to 6 (the first seven panels) hold for 1.5 seconds and the rest for 2.5.
			// With twelve panels the loop takes 7 × 1.5 + 5 × 2.5 = 23 seconds.
			if (i < 7)
			{
				yield return new WaitForSeconds(1.5f);
			}
			else
			{
				yield return new WaitForSeconds(2.5f);
			}

			// The window shifts only after the wait, so the next step deactivates the panel from
			// two steps back rather than the one just shown.
			lastGroup = currGroup;
			currGroup = nextGroup;
		}

		// After the loop the last two panels are still active, so both are deactivated here
		// together. With an empty array both are null and nothing happens.
		if (currGroup != null)
		{
			currGroup.Deactivate(0.5f);
		}

		if (lastGroup != null)
		{
			lastGroup.Deactivate(0.5f);
		}
	}

	IEnumerator InitTutorial()
	{
		UISpriteManager spriteManager = null;

		// Polls once per frame until a UISpriteManager exists in the scene; yield return 0 waits
		// one frame. The loop also yields once after finding it, so setup begins at least one
		// frame after this coroutine starts.
		while (spriteManager == null)
		{
			spriteManager = FindObjectOfType(typeof(UISpriteManager)) as UISpriteManager;
			yield return 0;
		}

		// Requests the depth sort before any tutorial sprites are added.
		spriteManager.FlagForDepthSort();

		// The order of the Add calls below is the display order, and it decides each panel's hold
		// time in DoTutorial.
		List<UIGroup> spriteList = new List<UIGroup>();
		
		// Each panel follows one pattern: text at a given scale, then a TutorialBlock backing 64
		// high and 20 wider than the text, at local (0, 32) with Left at -10. Both go into one
		// group so that setting the group position moves them together. The backing width reads
		// welcomeText.Width, so the text must be created first.
		UIMutableText welcomeText = spriteManager.AddSpriteText(Strings.welcomeAboard, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.75f, 0.75f));
		UISprite backingSprite1 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(welcomeText.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		UIGroup textGroup = new UIGroup(new UINode[] { welcomeText, backingSprite1 } );
		backingSprite1.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite1.Left = -10.0f;
		
		// Right-aligned: x = Screen.width - text width - 10. On a 1024-wide screen with 300-wide
		// text, x = 714. y is an offset from -Screen.height.
		textGroup.position = new Vector2(Screen.width - welcomeText.Width - 10.0f, -Screen.height + 120.0f);
		spriteList.Add(textGroup);
		
		UIMutableText iIcarus = spriteManager.AddSpriteText(Strings.theIcarus, tutFont, new Vector2(0.0f, 0.0f), new Vector2(1.0f, 1.0f));
		UISprite backingSprite2 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(iIcarus.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		// textGroup is reused for each new panel. Each group is added to the list before the
		// variable is overwritten, so none is lost.
		textGroup = new UIGroup(new UINode[] { iIcarus, backingSprite2 } );
		backingSprite2.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite2.Left = -10.0f;
		
		// Same right-aligned form with a larger margin. Across these first five panels the offsets
		// from -Screen.height grow: 120, 160, 210, 250, 280.
		textGroup.position = new Vector2(Screen.width - iIcarus.Width - 60.0f, -Screen.height + 160.0f);
		spriteList.Add(textGroup);
		
		UIMutableText filthyPirates = spriteManager.AddSpriteText(Strings.thePirates, tutFont, new Vector2(0.0f, 0.0f), new Vector2(1.0f, 1.0f));
		UISprite backingSprite3 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(filthyPirates.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { filthyPirates, backingSprite3 } );
		backingSprite3.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite3.Left = -10.0f;
		
		textGroup.position = new Vector2(Screen.width - filthyPirates.Width - 50.0f, -Screen.height + 210.0f);
		spriteList.Add(textGroup);
		
		UIMutableText likeThese = spriteManager.AddSpriteText(Strings.likeTheseHostile, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.75f, 0.75f));
		UISprite backingSprite4 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(likeThese.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { likeThese, backingSprite4 } );
		backingSprite4.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite4.Left = -10.0f;
		
		textGroup.position = new Vector2(Screen.width - likeThese.Width - 50.0f, -Screen.height + 250.0f);
		spriteList.Add(textGroup);
		
		UIMutableText arePirates = spriteManager.AddSpriteText(Strings.areUnforgiving, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.75f, 0.75f));
		UISprite backingSprite5 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(arePirates.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { arePirates, backingSprite5 } );
		backingSprite5.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite5.Left = -10.0f;
		
		textGroup.position = new Vector2(Screen.width - arePirates.Width - 50.0f, -Screen.height + 280.0f);
		spriteList.Add(textGroup);
		
		UIMutableText youMust = spriteManager.AddSpriteText(Strings.youMust, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.75f, 0.75f));
		UISprite backingSprite6 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(youMust.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { youMust, backingSprite6 } );
		backingSprite6.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite6.Left = -10.0f;
		
		// Centered: (Screen.width - width) * 0.5 leaves equal space on each side, then 50 is taken
		// off x. On a 1024-wide screen with 400-wide text, x = 312 - 50 = 262. y here is a fixed
		// -350, not tied to the screen height.
		textGroup.position = new Vector2((Screen.width - youMust.Width) * 0.5f - 50.0f, -350.0f);
		spriteList.Add(textGroup);
		
		UIMutableText manTheGuns = spriteManager.AddSpriteText(Strings.manTheGuns, tutFont, new Vector2(0.0f, 0.0f), new Vector2(1.0f, 1.0f));
		UISprite backingSprite7 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(manTheGuns.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { manTheGuns, backingSprite7 } );
		backingSprite7.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite7.Left = -10.0f;
		
		textGroup.position = new Vector2((Screen.width - manTheGuns.Width) * 0.5f - 50.0f, -310.0f);
		spriteList.Add(textGroup);
		
		UIMutableText watchYourDamage = spriteManager.AddSpriteText(Strings.watchYourDamage, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.8f, 0.8f));
		UISprite backingSprite8 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(watchYourDamage.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { watchYourDamage, backingSprite8 } );
		backingSprite8.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite8.Left = -10.0f;
		
		// Plain centering, without the 50 shift used by the two panels before it.
		textGroup.position = new Vector2((Screen.width - watchYourDamage.Width) * 0.5f, -250.0f);
		spriteList.Add(textGroup);
		
		UIMutableText andRepair = spriteManager.AddSpriteText(Strings.andRepair, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.8f, 0.8f));
		UISprite backingSprite9 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(andRepair.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { andRepair, backingSprite9 } );
		backingSprite9.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite9.Left = -10.0f;
		
		textGroup.position = new Vector2((Screen.width - andRepair.Width) * 0.5f, -200.0f);
		spriteList.Add(textGroup);
		
		UIMutableText protectFischer = spriteManager.AddSpriteText(Strings.protectYourCargo, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.8f, 0.8f));
		UISprite backingSprite10 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(protectFischer.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { protectFischer, backingSprite10 } );
		backingSprite10.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite10.Left = -10.0f;
		
		// y is tied to half the screen height: on a 768-high screen, -384 - 200 = -584.
		textGroup.position = new Vector2((Screen.width - protectFischer.Width) * 0.5f, -Screen.height * 0.5f - 200.0f);
		spriteList.Add(textGroup);
		
		UIMutableText soYouHave = spriteManager.AddSpriteText(Strings.soYouHave, tutFont, new Vector2(0.0f, 0.0f), new Vector2(0.6f, 0.6f));
		UISprite backingSprite11 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(soYouHave.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { soYouHave, backingSprite11 } );
		backingSprite11.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite11.Left = -10.0f;
		
		textGroup.position = new Vector2((Screen.width - soYouHave.Width) * 0.5f, -Screen.height * 0.5f - 160.0f);
		spriteList.Add(textGroup);
		
		UIMutableText countMeters = spriteManager.AddSpriteText(Strings.countTheMeters, tutFont, new Vector2(0.0f, 0.0f), new Vector2(1.0f, 1.0f));
		UISprite backingSprite12 = spriteManager.AddSprite(false, new Vector2(0.0f, 0.0f), new Vector2(countMeters.Width + 20.0f, 64.0f), HUDSprites.TutorialBlock);
		textGroup = new UIGroup(new UINode[] { countMeters, backingSprite12 } );
		backingSprite12.localPosition = new Vector2(0.0f, 32.0f);
		backingSprite12.Left = -10.0f;

		// This is the final panel, so it is one of the two that DoTutorial deactivates together
		// after its loop.
		textGroup.position = new Vector2((Screen.width - countMeters.Width) * 0.5f, -200.0f);
		spriteList.Add(textGroup);

		// Replaces the empty array from Awake; DoTutorial reads Length only after this assignment.
		tutorialSprites = spriteList.ToArray();
	}
}
