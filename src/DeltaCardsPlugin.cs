/*
 * Registers four stat-changing cards at startup, applies Harmony patches, and defines the four
 * card classes. Awake hands each card type to CardRegistry, which builds the card and stores its
 * CardInfo. Start then runs Harmony.PatchAll under the mod id. Each card describes its title,
 * text, rarity, theme, art and stat lines through Details. In SetupCard it writes gun and
 * character fields through a table of named setter actions that is rebuilt on every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BepInEx;
using HarmonyLib;
using UnboundLib;
using UnboundLib.Cards;
using ModsPlus;
using RarityLib.Utils;
using System.Linq;


// These are the mods required for our mod to work
[BepInDependency("com.willis.rounds.unbound")]
[BepInDependency("com.willis.rounds.modsplus")]
[BepInDependency("root.rarity.lib")]
// Declares our mod to Bepin
[BepInPlugin(ModId, ModName, ModVersion)]
// The game our mod is associated with
[BepInProcess("Rounds.exe")]
public class DeltaCardsPlugin : BaseUnityPlugin
{
    /// <summary>
    /// The same id also names the Harmony instance created in Start.
    /// </summary>
    private const string ModId = "com.DorraVo.rounds.mod";
    private const string ModName = "DeltaCards";
    private const string ModVersion = "1.0.4";

    // The name of the compatability dll
    private const string CompatabilityModName = "DeltaCards";


    // This function is run before all mods are finished loading.
    void Awake()
    {
        // None of these calls passes hidden, so CardRegistry skips AddHiddenCard for every one of
        // them.
        CardRegistry.RegisterCard<LightBullets>();
        CardRegistry.RegisterCard<Rebound>();
        CardRegistry.RegisterCard<Discard>();
        CardRegistry.RegisterCard<Doubleup>(); 
        

    }
    /// <summary>
    /// Unity calls Start after Awake, so patching happens only after all four card builds have been
    /// requested.
    /// </summary>
    void Start()
    {
        var harmony = new Harmony(ModId);
        // PatchAll applies every Harmony patch class declared in this assembly.
        harmony.PatchAll();
    }
}

/// <summary>
/// Trades ammunition for faster reloading and firing.
/// </summary>
public class Discard : SimpleCard
{
    public override CardDetails Details
    {
        get
        {
            // The getter builds a fresh CardDetails object on every read of the property.
            CardDetails c = new CardDetails();
            c.Title = "Discard";
            c.Description = "Fire and reload faster by losing some amo";
            c.ModName = "DeltaCards";
            // Rarity is looked up by its name through RarityLib, so the string has to match a
            // rarity that RarityLib knows.
            c.Rarity = RarityUtils.GetRarity("Uncommon");
            c.Theme = CardThemeColor.CardThemeColorType.TechWhite;
            // Card art is loaded from a remote address through DeckSmithUtil rather than from a
            // bundled asset.
            c.Art = DeckSmithUtil.Instance.GetArtFromUrl("https://cards.example/art/card.png");
            // These stat lines are text shown on the card and are separate from the values
            // SetupCard writes, so a change to one side has to be mirrored on the other by hand.
            c.Stats = new CardInfoStat[]
            {
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Reload Time",
                    amount = "-50%",
                    simepleAmount = CardInfoStat.SimpleAmount.lower
                },
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Attack Speed",
                    amount = "-30%",
                    simepleAmount = CardInfoStat.SimpleAmount.aLotLower
                },
                new CardInfoStat()
                {
                    positive = false,
                    stat = "Ammunition",
                    amount = "-5",
                    simepleAmount = CardInfoStat.SimpleAmount.aLotLower
                }
            };
            return c;
        }
    }

    /// <summary>
    /// Builds a table that maps short stat names to lambdas assigning the given float straight to a
    /// Gun or CharacterStatModifiers field. Integral fields go through an int cast, which truncates
    /// toward zero, so 2.9 would become 2. Only the entries looked up below run, and a key that is
    /// absent from the table makes the indexer throw KeyNotFoundException.
    /// </summary>
    public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
    {
        //the gun stats
        Dictionary<string, Action<float>> gunStat = new Dictionary<string, Action<float>>
            {
                { "damage", val => gun.damage = val },
                { "health", val => statModifiers.health = val },
                { "reload", val => gun.reloadTime = val },
                { "ammo", val => gun.ammo = (int)val },
                { "projectiles", val => gun.numberOfProjectiles = Mathf.Max(1, (int)val) },
                { "bursts", val => gun.bursts = (int) val},
                { "timeBetweenBullets", val => gun.timeBetweenBullets = val },
                { "attackSpeed", val => gun.attackSpeed = val },
                { "bounces", val => gun.reflects = (int)val },
                { "bulletSpeed", val => gun.projectileSpeed = val },
            };

        //reload time
        gunStat["reload"].Invoke(0.5f);
        gunStat["attackSpeed"].Invoke(0.71f);
        // The value -5 is already whole, so the int cast leaves it as -5 and gun.ammo is assigned
        // -5.
        gunStat["ammo"].Invoke(-5);
    }
}

/// <summary>
/// Adds projectiles and shortens reload time at the cost of damage.
/// </summary>
public class Doubleup : SimpleCard
{
    public override CardDetails Details
    {
        get
        {
            // As with the other cards, a new CardDetails is created on every read.
            CardDetails c = new CardDetails();
            c.Title = "Double up";
            c.Description = "Your gun fires 2 more projectiles at the same time";
            c.ModName = "DeltaCards";
            c.Rarity = RarityUtils.GetRarity("Uncommon");
            c.Theme = CardThemeColor.CardThemeColorType.FirepowerYellow;
            c.Art = DeckSmithUtil.Instance.GetArtFromUrl("https://cards.example/art/card.png");
            c.Stats = new CardInfoStat[]
            {
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Projectiles",
                    amount = "+2",
                    simepleAmount = CardInfoStat.SimpleAmount.Some
                },
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Reload Time",
                    amount = "-30%",
                    simepleAmount = CardInfoStat.SimpleAmount.aLotLower
                },
                new CardInfoStat()
                {
                    positive = false,
                    stat = "Damage",
                    amount = "-30%",
                    simepleAmount = CardInfoStat.SimpleAmount.lower
                }
            };
            return c;
        }
    }

    /// <summary>
    /// Uses the same setter table as Discard, so every value below is assigned as-is and is not
    /// added to the current field.
    /// </summary>
    public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
    {
        //the gun stats
        Dictionary<string, Action<float>> gunStat = new Dictionary<string, Action<float>>
            {
                { "damage", val => gun.damage = val },
                { "health", val => statModifiers.health = val },
                { "reload", val => gun.reloadTime = val },
                { "ammo", val => gun.ammo = (int)val },
                { "projectiles", val => gun.numberOfProjectiles = Mathf.Max(1, (int)val) },
                { "bursts", val => gun.bursts = (int) val},
                { "timeBetweenBullets", val => gun.timeBetweenBullets = val },
                { "attackSpeed", val => gun.attackSpeed = val },
                { "bounces", val => gun.reflects = (int)val },
                { "bulletSpeed", val => gun.projectileSpeed = val },
            };

        // The projectiles setter clamps with Mathf.Max(1, ...), so 2 is kept as 2, while 0 or a
        // negative value would become 1.
        gunStat["projectiles"].Invoke(2);
        //reload time
        gunStat["reload"].Invoke(0.71f);
        // Damage receives 0.71, the same figure that reload time receives on the line above.
        gunStat["damage"].Invoke(0.71f);
    }
}

/// <summary>
/// Raises bullet speed and attack speed in exchange for some damage.
/// </summary>
public class LightBullets : SimpleCard
{
    public override CardDetails Details
    {
        get
        {
            CardDetails c = new CardDetails();
            c.Title = "Light Bullets";
            c.Description = "Increase attack speed and bullet speed by shaving a bit of the bullet off.";
            c.ModName = "DeltaCards";
            // This card and Rebound use the Common rarity, while Discard and Doubleup use
            // Uncommon.
            c.Rarity = RarityUtils.GetRarity("Common");
            c.Theme = CardThemeColor.CardThemeColorType.TechWhite;
            c.Art = DeckSmithUtil.Instance.GetArtFromUrl(" https://placehold.co/512x512/png");
            c.Stats = new CardInfoStat[]
            {
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Bullet Speed",
                    amount = "+30%",
                    simepleAmount = CardInfoStat.SimpleAmount.Some
                },
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Attack Speed",
                    amount = "-30%",
                    simepleAmount = CardInfoStat.SimpleAmount.Some
                },
                new CardInfoStat()
                {
                    positive = false,
                    stat = "Damage",
                    amount = "-15%",
                    simepleAmount = CardInfoStat.SimpleAmount.slightlySmaller
                }
            };
            return c;
        }
    }

    /// <summary>
    /// Uses the same name-to-setter table as the other cards, and its float setters assign the
    /// value without any cast.
    /// </summary>
    public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
    {
        //the gun stats
        Dictionary<string, Action<float>> gunStat = new Dictionary<string, Action<float>>
            {
                { "damage", val => gun.damage = val },
                { "health", val => statModifiers.health = val },
                { "reload", val => gun.reloadTime = val },
                { "ammo", val => gun.ammo = (int)val },
                { "projectiles", val => gun.numberOfProjectiles = Mathf.Max(1, (int)val) },
                { "bursts", val => gun.bursts = (int) val},
                { "timeBetweenBullets", val => gun.timeBetweenBullets = val },
                { "attackSpeed", val => gun.attackSpeed = val },
                { "bounces", val => gun.reflects = (int)val },
                { "bulletSpeed", val => gun.projectileSpeed = val },
            };

        // A bullet speed of 1.3 pairs with the +30% line on the card, and the two calls after it
        // write attack speed and damage the same way.
        gunStat["bulletSpeed"].Invoke(1.3f);
        gunStat["attackSpeed"].Invoke(0.71f);
        gunStat["damage"].Invoke(0.86f);
    }
}
/// <summary>
/// Adds a bounce and bullet speed in exchange for one round of ammunition.
/// </summary>
public class Rebound : SimpleCard
{
    public override CardDetails Details
    {
        get
        {
            CardDetails c = new CardDetails();
            c.Title = "Rebound";
            c.Description = "Upgrade your bullets by sacrificing one of your amo to gain bullet speed and a bounce of SOLID objects";
            c.ModName = "DeltaCards";
            // The stat lines below use SimpleAmount.notAssigned, whereas the other cards give each
            // line a size.
            c.Rarity = RarityUtils.GetRarity("Common");
            c.Theme = CardThemeColor.CardThemeColorType.DestructiveRed;
            c.Art = DeckSmithUtil.Instance.GetArtFromUrl("https://cards.example/art/card.png");
            c.Stats = new CardInfoStat[]
            {
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Bounces",
                    amount = "+1",
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned
                },
                new CardInfoStat()
                {
                    positive = true,
                    stat = "Bullet Speed",
                    amount = "+100%",
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned
                },
                new CardInfoStat()
                {
                    positive = false,
                    stat = "Ammunition",
                    amount = "-1",
                    simepleAmount = CardInfoStat.SimpleAmount.notAssigned
                }
            };
            return c;
        }
    }

    /// <summary>
    /// Uses the same setter table again, and the bounces key writes to gun.reflects.
    /// </summary>
    public override void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
    {
        //the gun stats
        Dictionary<string, Action<float>> gunStat = new Dictionary<string, Action<float>>
            {
                { "damage", val => gun.damage = val },
                { "health", val => statModifiers.health = val },
                { "reload", val => gun.reloadTime = val },
                { "ammo", val => gun.ammo = (int)val },
                { "projectiles", val => gun.numberOfProjectiles = Mathf.Max(1, (int)val) },
                { "bursts", val => gun.bursts = (int) val},
                { "timeBetweenBullets", val => gun.timeBetweenBullets = val },
                { "attackSpeed", val => gun.attackSpeed = val },
                { "bounces", val => gun.reflects = (int)val },
                { "bulletSpeed", val => gun.projectileSpeed = val },
            };
        //change the bounce

        gunStat["bounces"].Invoke(1);
        // Bullet speed receives 2, pairing with the +100% line, and the bounces call above stores
        // 1 in gun.reflects through the int cast.
        gunStat["bulletSpeed"].Invoke(2);

        // After the int cast, the ammo setter stores -1 in gun.ammo.
        gunStat["ammo"].Invoke(-1);
    }
}
