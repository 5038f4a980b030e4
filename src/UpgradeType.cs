/// <summary>
/// None is 0, so an unset UpgradeType field defaults to None.
/// </summary>
public enum UpgradeType
{
    None = 0,

    Armor = 1,
    Gun = 2,
}
