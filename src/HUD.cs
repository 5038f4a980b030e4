/*
 * Draws the in-game heads-up display with Unity's immediate-mode GUI. Each window is a MuseWindow
 * whose draw callback is wired in Awake. Update repositions the radar, distance, cargo and status
 * windows every frame. OnGUI picks between the end-of-mission summary and the regular game
 * display. Radar blips enter and leave a shared list through RegisterBlip and UnregisterBlip, and
 * RadarWindow reads that list. The camera transform is captured in Awake, or in Start once a main
 * camera appears, and the radar needs it before it draws anything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class HUD : MonoBehaviour
{
    /// <summary>
    /// The radar is 200 by 200 pixels, and RadarWindow and halfOffset derive the radar's centre and
    /// range from that size.
    /// </summary>
    private MuseWindow radar = new MuseWindow(new Rect(5f, 0f, 200f, 200f), "radar");
    private MuseWindow statusWindow = new MuseWindow(new Rect(0f, 400f, 415f, 65f));
    private MuseWindow distanceWindow = new MuseWindow(new Rect(190f, 440f, 180f, 40f), "graybox");
    private MuseWindow pauseWindow = new MuseWindow(new Rect(0f, 0f, 840f, 480f));
    private MuseWindow endWindow = new MuseWindow(new Rect(0f, 0f, 840f, 480f));
    private MuseWindow cargoWindow = new MuseWindow(new Rect(0f, 0f, 500f, 24f), "graybox");

    public Texture2D radarWedge;
    public Texture2D dialTexture;
    public Texture2D cargoFull;
    public Texture2D cargoEmpty;

    /// <summary>
    /// Duplicates are allowed and null entries are tolerated, since RadarWindow skips them.
    /// </summary>
    private List<RadarBlip> radarBlips = new List<RadarBlip>();
    /// <summary>
    /// Pixel offset from the radar's left and bottom edges to where an 8-pixel blip must start to
    /// be centred. For the 200-pixel radar this is 200 / 2 - 4 = 96.
    /// </summary>
    private int halfOffset;

    private Transform cameraT;
    private int finalScore;
    

    private void Awake()
    {
        if (Camera.main)
        {
            cameraT = Camera.main.transform;
        }

        distanceWindow.Function = DistanceWindow;
        radar.Function = RadarWindow;
        pauseWindow.Function = PauseWindow;
        endWindow.Function = EndWindow;
        cargoWindow.Function = CargoWindow;

        cargoWindow.Horizontal = MuseWindow.Position.Center;

        statusWindow.Horizontal = MuseWindow.Position.Maximum;
        statusWindow.Vertical = MuseWindow.Position.Maximum;

        radar.Vertical = MuseWindow.Position.Maximum;

        distanceWindow.Vertical = MuseWindow.Position.Maximum;

        statusWindow.Function = StatusWindow;

        halfOffset = (int)(radar.windowRect.width / 2) - 4;
    }

    /// <summary>
    /// Waits one frame at a time until a main camera exists, so the radar still works when no
    /// camera was present during Awake.
    /// </summary>
    private IEnumerator Start()
    {
        while (!Camera.main)
        {
            yield return 0;
        }

        cameraT = Camera.main.transform;
    }

    /// <summary>
    /// Plots each blip relative to the camera. The world x/z offset is scaled by 0.05 and rotated
    /// by the camera's yaw. It is drawn only inside a circle of radius half the radar width: 200 *
    /// 200 * 0.25 = 10000 = 100², which is 2000 world units. For example, with yaw 0, a blip 400
    /// units ahead gives position (0, 20). Its rect starts at x = 96 and y = 200 - 116 - 8 = 76, so
    /// its centre sits 20 pixels above the radar's centre.
    /// </summary>
    public void RadarWindow(int id)
    {
        if (cameraT)
        {
            Quaternion rotation = Quaternion.Euler(0f, 0f, cameraT.rotation.eulerAngles.y);

            foreach (RadarBlip b in radarBlips)
            {
                if (b != null)
                {
                    Vector3 dif = new Vector3((b.Position.x - cameraT.position.x) * 0.05f, (b.Position.z - cameraT.position.z) * 0.05f, 0f);

                    Vector3 position = rotation * dif;

                    if (position.sqrMagnitude < radar.windowRect.width * radar.windowRect.height * 0.25f)
                    {
                        // GUI y grows downward, so the vertical coordinate is subtracted from the
                        // height to put positive (forward) values above centre.
                        Rect place  = new Rect(position.x + halfOffset, radar.windowRect.height - (position.y + halfOffset) - 8f, 8f, 8f);

                        GUI.DrawTexture(place, b.Blip);
                    }
                }
            }
        }
    }

    public void DistanceWindow(int id)
    {
        if (MissionManager.Instance != null)
        {
            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            if (MissionManager.Instance.Level.scoringMode == ScoringMode.Survival)
            {
                GUILayout.Label(TimeString(MissionManager.Instance.missionTime));
            }
            else
            {
                // The distance is divided by 60 before it is shown as kilometres.
                GUILayout.Label(NumberString(MissionManager.Instance.DistanceToDestination / 60f) + " km");
            }
            GUILayout.FlexibleSpace();
            GUILayout.EndHorizontal();
        }
    }

    public void CargoWindow(int id)
    {
        if (ShipManager.Instance)
        {
            Rect r = new Rect(10f, 0f, 96f, 32f);

            GUI.Label(r, "Cargo");

            Rect r2 = new Rect(100f, 12f, 390f, 8f);

            // The cargo amount is scaled by 0.0001, so 10000 cargo gives a value of 1.
            MuseWidgets.LifeBar(r2, ShipManager.Instance.cargo.currentCargo * 0.0001f, cargoFull, cargoEmpty);
        }
    }

    /// <summary>
    /// Places one dial per repair point, 70 pixels apart starting at x = 32. The offset advances
    /// even for null entries, so each point keeps a fixed slot. The dial value is the inverse of
    /// WobblyLife.
    /// </summary>
    public void StatusWindow(int id)
    {

        int offset = 32;

        foreach(RepairPoint rp in ShipManager.Instance.repairPoints)
        {
            if(rp != null)
            {

                Vector2 position = new Vector2(offset, 32f);

                DrawDial(position, 1f - rp.repairTarget.WobblyLife,  rp.name);
            }
            offset += 70;
        }
        GUI.color = Color.white;
    }

    public void PauseWindow(int id)
    {   
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        GUILayout.BeginVertical();
        GUILayout.FlexibleSpace();
        GUILayout.Label("PAUSED");
        GUILayout.FlexibleSpace();
        GUILayout.Label("Click to play");
        GUILayout.Label("Press Esc to pause");
        GUILayout.FlexibleSpace();
        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();
        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
    }

    /// <summary>
    /// Sets the skin on each call, before any window draws.
    /// </summary>
    public void OnGUI()
    {
        GUI.skin = MuseWinSettings.PrimarySkin;

        if (MissionManager.Instance != null && MissionManager.Instance.MissionComplete)
        {
            endWindow.Draw();
        }
        else
        {
            DrawGameDisplay();
        }
    }

    public void Update()
    {
        radar.UpdatePosition();
        // Applied after UpdatePosition so the radar sits 25 pixels lower than the position that
        // call sets.
        radar.windowRect.y += 25f;

        distanceWindow.UpdatePosition();
        cargoWindow.UpdatePosition();
        statusWindow.UpdatePosition();
    }

    public void DidPause(bool pause)
    {
        if (pause)
        {
            pauseWindow.Open();
        }
        else
        {
            pauseWindow.Close();
        }
    }

    /// <summary>
    /// Adds the blip even when it is already listed. UnregisterBlip then removes only one matching
    /// entry per call.
    /// </summary>
    public void RegisterBlip(RadarBlip t)
    {
        radarBlips.Add(t);
    }

    public void UnregisterBlip(RadarBlip t)
    {
        radarBlips.Remove(t);
    }

    /// <summary>
    /// Treats any remaining distance above zero as failure. Only a reached destination earns the
    /// cargo and time bonuses, while kills always count. Each kill line is floored separately
    /// before it is summed. Every key in kills must exist in Scoring.EnemyPointValues, or the
    /// dictionary lookup throws.
    /// </summary>
    public void EndWindow(int id)
    {
        GUILayout.BeginHorizontal();

        if(MissionManager.Instance.DistanceToDestination > 0f)
        {
            GUILayout.Label("Mission Failed!", GUILayout.ExpandWidth(true));
        }
        else
        {
            GUILayout.Label("Mission Complete!", GUILayout.ExpandWidth(true));
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Cargo remaining: ", GUILayout.Width(100f));

        if (ShipManager.Instance.cargo)
        {
            GUILayout.Label(ShipManager.Instance.cargo.currentCargo.ToString(), GUILayout.Width(150f));
        }
        else
        {
            GUILayout.Label("0", GUILayout.Width(150f));
        }

        GUILayout.Label("x" + Scoring.CargoMultiplier, GUILayout.Width(100f));

        // A missing cargo object counts as zero cargo for this row.
        GUILayout.Label(NumberStringNoDecimal((ShipManager.Instance.cargo ? ShipManager.Instance.cargo.currentCargo : 0) * Scoring.CargoMultiplier), GUILayout.Width(100f));

        GUILayout.EndHorizontal();

        GUILayout.Label("Enemies destroyed ", GUILayout.Width(200f));

        foreach(string key in MissionManager.Instance.kills.Keys)
        {

            GUILayout.BeginHorizontal();
            GUILayout.Space(50f);
            GUILayout.Label(key, GUILayout.Width(150f));
            GUILayout.Label("x" + MissionManager.Instance.kills[key], GUILayout.Width(100f));

            GUILayout.Label(NumberStringNoDecimal(Scoring.EnemyPointValues[key] * MissionManager.Instance.kills[key] * Scoring.KillMultiplier), GUILayout.Width(200f));

            GUILayout.EndHorizontal();
        }

        if (MissionManager.Instance.DistanceToDestination <= 0f)
        {
            GUILayout.BeginHorizontal();

            GUILayout.Label("Completion time ", GUILayout.Width(150f));

            GUILayout.Label(NumberString(MissionManager.Instance.missionTime), GUILayout.Width(150f));
            // The time bonus is the unused time, MaxTime minus missionTime, times TimeMultiplier.
            GUILayout.Label(NumberStringNoDecimal((MissionManager.Instance.MaxTime - MissionManager.Instance.missionTime) * Scoring.TimeMultiplier), GUILayout.Width(200f));
            GUILayout.EndHorizontal();
        }

        GUILayout.Space(25f);

        GUILayout.BeginHorizontal();
        GUILayout.Label("Total Score: ");

        int score = 0;
        if (MissionManager.Instance.DistanceToDestination <= 0f)
        {
            score += Scoring.GetCargoScore();
            score += Mathf.FloorToInt((MissionManager.Instance.MaxTime - MissionManager.Instance.missionTime) * Scoring.TimeMultiplier);
        }

        foreach (string key in MissionManager.Instance.kills.Keys)
        {
            score += Mathf.FloorToInt(Scoring.EnemyPointValues[key] * MissionManager.Instance.kills[key] * Scoring.KillMultiplier);
        }

        GUILayout.Label(score.ToString());

        GUILayout.EndHorizontal();

        GUILayout.FlexibleSpace();

        string buttonTitle;

        if (MissionManager.Instance.DistanceToDestination > 0f)
        {
            buttonTitle = "Sorrow!";
        }
        else
        {
            buttonTitle = "Hooray!";
        }

        if (GUILayout.Button(buttonTitle))
        {
            // Time.timeScale persists across scene loads, so it is reset to 1 before the menu is
            // loaded.
            Time.timeScale = 1f;
            Application.LoadLevel("menu");
        }

        GUILayout.FlexibleSpace();
    }

    public string NumberStringNoDecimal(float f)
    {
        // Truncates toward zero rather than rounding, so 9.9 shows as "9".
        return ((int)f).ToString();
    }

    /// <summary>
    /// Builds a two-decimal string from the whole part and the hundredths, padding single-digit
    /// hundredths with a zero. For example, 12.05 gives integer 12 and (int)1205 - 1200 = 5, which
    /// yields "12.05". Float error in f * 100 can truncate the last digit down.
    /// </summary>
    public string NumberString(float f)
    {
        int integer = (int)f;
        int fractional = (int)(f * 100f) - (integer * 100);

        string toReturn = integer + ".";

        if (fractional < 10)
            toReturn += 0;
        
        toReturn += fractional;


        return toReturn;
    }

    /// <summary>
    /// Formats seconds as minutes:seconds.hundredths, and msec holds hundredths rather than
    /// milliseconds. For example, 125.5 gives min 2, sec 5 and msec 12550 - 12500 = 50, so
    /// "2:05.50".
    /// </summary>
    public string TimeString(float f)
    {
        int min = (int)f / 60;
        int sec = (int)f % 60;
        int msec = (int)(f * 100f) - ((int)f * 100);

        string toReturn = min + ":";

        if (sec < 10)
            toReturn += 0;

        toReturn += sec + ".";

        if (msec < 10)
            toReturn += 0;

        toReturn += msec;

        return toReturn;
    }

    /// <summary>
    /// Rotates the dial texture by progress * 180 degrees around the centre of its 64-pixel area,
    /// so 0.25 turns it 45 degrees. The GUI matrix is then reset to identity so the label below the
    /// dial and later GUI draws are not rotated.
    /// </summary>
    public void DrawDial(Vector2 position, float progress, string label)
    {
        Rect dialRect = new Rect(position.x - 32f, position.y - 32f, 64f, 64f);
        GUILayout.BeginArea(dialRect);

        float angle = progress * 180f;
        Vector2 dialCenter = new Vector2(32f, 32f);

        GUIUtility.RotateAroundPivot(angle, dialCenter);

        Rect r = new Rect(0f, 0f, 64f, 64f);
        GUI.DrawTexture(r, dialTexture);

        GUI.matrix = Matrix4x4.identity;

        Rect label_r = new Rect(0f, 32f, 64f, 32f);
        GUI.Label(label_r, label, "graybox");

        GUILayout.EndArea();
    }

}
