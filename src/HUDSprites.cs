/*
 * Holds a fixed table of named sprite regions as static fields, built once when the class is first
 * used. Each Sprite is created from four coordinates plus 1024, and every entry passes the same
 * 1024. The two digit sets come from InitDigits, which builds ten equal-width sprites side by side
 * along one row band. Nothing in the class changes these values after initialisation, so every
 * user shares the same instances.
 */
using UnityEngine;

public class HUDSprites : MonoBehaviour
{
    public static Sprite Empty = new Sprite(0f, 0f, 1f, 1f, 1024f);

    public static Sprite Radar = new Sprite(128f, 1024f, 461f, 816f, 1024f);
    public static Sprite RadarBlip = new Sprite(0f, 891f, 12f, 880f, 1024f);
    public static Sprite TinyBoat = new Sprite(17f, 854f, 29f, 832f, 1024f);
    public static Sprite TinyPlane = new Sprite(0f, 842f, 12f, 832f, 1024f);

    public static Sprite Labels = new Sprite(521f, 992f, 900f, 896f, 1024f);

    public static Sprite RepairMeter = new Sprite(521f, 892f, 780f, 824f, 1024f);
    public static Sprite RepairPointer = new Sprite(781f, 848f, 797f, 832f, 1024f);

    public static Sprite Dial = new Sprite(0f, 1024f, 64f, 960f, 1024f);
    public static Sprite BlankDial = new Sprite(64f, 1024f, 128f, 960f, 1024f);
    
    public static Sprite TutorialBlock = new Sprite(512f, 435f, 513f, 434f, 1024f);

    public static Sprite Zeppelin = new Sprite(128f, 442f, 256f, 420f, 1024f);

    /// <summary>
    /// LEngine, REngine, Rigging and CargoBay stack in the same x range, and each one's second
    /// coordinate equals the previous entry's fourth (420, 398, 376, 354).
    /// </summary>
    public static Sprite LEngine = new Sprite(128f, 420f, 256f, 398f, 1024f);

    public static Sprite REngine = new Sprite(128f, 398f, 256f, 376f, 1024f);

    public static Sprite Rigging = new Sprite(128f, 376f, 256f, 354f, 1024f);

    public static Sprite CargoBay = new Sprite(128f, 354f, 256f, 332f, 1024f);

    public static Sprite RedBar = new Sprite(0f, 902f, 4f, 892f, 1024f);

    public static Sprite GreenBar = new Sprite(5f, 896f, 9f, 892f, 1024f);

    public static Sprite RepairedBar = new Sprite(12f, 902f, 16f, 892f, 1024f);

    public static Sprite Cargo = new Sprite(128f, 768f, 682f, 728f, 1024f);

    public static Sprite ReticleCircle = new Sprite(192f, 705f, 255f, 641f, 1024f);
    public static Sprite ReticleCross = new Sprite(192f, 640f, 255f, 576f, 1024f);

    public static Sprite ReticleCrossFlash = new Sprite(256f, 640f, 320f, 576f, 1024f);
    public static Sprite ReticleReloading = new Sprite(256f, 705f, 319f, 641f, 1024f);

    public static Sprite Critical = new Sprite(0f, 544f, 72f, 512f, 1024f);

    public static Sprite RedArrow = new Sprite(128f, 512f, 192f, 447f, 1024f);
    public static Sprite YellowCircle = new Sprite(192f, 512f, 256f, 447f, 1024f);

    /// <summary>
    /// The large digits are 18 pixels wide and lie between y values 575 and 545. The small digits
    /// are 11 pixels wide and lie between 544 and 526. Both sets start at x = 192.
    /// </summary>
    public static Sprite[] Digits = InitDigits(18, 192, 575, 545);
    public static Sprite[] SmallDigits = InitDigits(11, 192, 544, 526);

    public static Sprite Reloading = new Sprite(389f, 575f, 513f, 545f, 1024f);

    public static Sprite Repairing = new Sprite(514f, 575f, 625f, 545f, 1024f);

    public static Sprite MenuBottomBox = new Sprite(64f, 640f, 72f, 632f, 1024f);

    public static Sprite MenuWheel = new Sprite(94f, 610f, 126f, 580f, 1024f);

    public static Sprite Lock = new Sprite(127f, 618f, 159f, 578f, 1024f);

    /// <summary>
    /// The left and right halves of each use pair sit side by side, with one's third coordinate
    /// equal to the next one's first (36 to 54, 54 to 72).
    /// </summary>
    public static Sprite UseGunL = new Sprite(36f, 478f, 54f, 0f, 1024f);

    public static Sprite UseGunR = new Sprite(54f, 478f, 72f, 0f, 1024f);

    public static Sprite UseRepairL = new Sprite(0f, 478f, 18f, 0f, 1024f);

    public static Sprite UseRepairR = new Sprite(18f, 478f, 36f, 0f, 1024f);


    public static Sprite UseRepairT = new Sprite(220f, 62f, 1024f, 47f, 1024f);
    public static Sprite UseRepairB = new Sprite(220f, 47f, 1024f, 31f, 1024f);

    public static Sprite UseGunT = new Sprite(220f, 31f, 1024f, 16f, 1024f);
    public static Sprite UseGunB = new Sprite(220f, 16f, 1024f, 0f, 1024f);

    public static Sprite ClickToRepair = new Sprite(320f, 704f, 592f, 671f, 1024f);
    public static Sprite ClickToMountGun = new Sprite(320f, 670f, 692f, 640f, 1024f);
    public static Sprite Welcome = new Sprite(261f, 512f, 578f, 430f, 1024f);
    public static Sprite Pirates = new Sprite(261f, 429f, 561f, 404f, 1024f);
    public static Sprite HostileLands = new Sprite(261f, 403f, 561f, 378f, 1024f);
    public static Sprite Unforgiving = new Sprite(261f, 377f, 561f, 351f, 1024f);
    public static Sprite YouMust = new Sprite(261f, 349f, 545f, 316f, 1024f);
    public static Sprite ManGuns = new Sprite(579f, 512f, 869f, 450f, 1024f);
    public static Sprite WatchDamage = new Sprite(261f, 306f, 721f, 237f, 1024f);
    public static Sprite ProtectCargo = new Sprite(261f, 236f, 675f, 157f, 1024f);
    public static Sprite CountMeters = new Sprite(261f, 156f, 682f, 100f, 1024f);

    /// <summary>
    /// Returns ten sprites indexed 0 to 9. Sprite i spans from xStart + i * spriteWidth to xStart +
    /// (i + 1) * spriteWidth, and every sprite shares yStart and yEnd. With width 18 from x = 192,
    /// sprite 0 covers 192 to 210 and sprite 9 covers 354 to 372.
    /// </summary>
    private static Sprite[] InitDigits(int spriteWidth, int xStart, int yStart, int yEnd)
    {
        Sprite[] toReturn = new Sprite[10];

        for (int i = 0; i < toReturn.Length; i++)
        {
            toReturn[i] = new Sprite(xStart + (i * spriteWidth), yStart, xStart + ((i + 1) * spriteWidth), yEnd, 1024f);
        }

        return toReturn;
    }
	
}
