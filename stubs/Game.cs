// Plain stand-in for the game's own types, in the global namespace as the mod uses them.
using UnityEngine;

public class CardInfo : MonoBehaviour
{
    public enum Rarity
    {
        Common,
        Uncommon
    }

    public string cardName;
    public string cardDescription;
    public Rarity rarity;
    public CardThemeColor.CardThemeColorType colorTheme;
    public GameObject cardArt;
    public CardInfoStat[] cardStats;

    // The game keeps these as components beside the card; here the card holds them.
    public Gun gun;
    public CharacterStatModifiers statModifiers;
}

public class Gun : MonoBehaviour
{
    public float damage;
    public float reloadTime;
    public int ammo;
    public int numberOfProjectiles;
    public int bursts;
    public float timeBetweenBullets;
    public float attackSpeed;
    public int reflects;
    public float projectileSpeed;
}

public class CharacterStatModifiers : MonoBehaviour
{
    public float health;
}

public class ApplyCardStats : MonoBehaviour
{
}

public class Block : MonoBehaviour
{
}

public class CardInfoStat
{
    public enum SimpleAmount
    {
        notAssigned,
        Some,
        slightlySmaller,
        lower,
        aLotLower
    }

    public bool positive;
    public string stat;
    public string amount;
    public SimpleAmount simepleAmount;
}

public class CardThemeColor
{
    public enum CardThemeColorType
    {
        TechWhite,
        FirepowerYellow,
        DestructiveRed
    }
}
