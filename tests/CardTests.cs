/*
 * Tests the mod's card registration end to end. A static constructor loads the plug-in the way the
 * host does, and then each test reads cards back through CardRegistry. AssertCard checks the
 * details that every SimpleCard shares and returns the CardInfo, so each card's test adds only its
 * gun values. Because the registry is static, a card registered by one test stays registered for
 * the rest of the run.
 */
using System;
using System.Reflection;
using ModdingUtils.Utils;
using ModsPlus;
using Xunit;

public class CardTests
{
    // The registry is static, so the plug-in is loaded once per run, as the host does it: new, then
    // Awake, then Start, found by reflection.
    static CardTests()
    {
        DeltaCardsPlugin plugin = new DeltaCardsPlugin();
        foreach (string step in new[] { "Awake", "Start" })
        {
            // Awake and Start are looked up as non-public instance methods. If either is not
            // found, Invoke on the null result throws, the static constructor fails, and every
            // test in the class fails with it.
            typeof(DeltaCardsPlugin).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        }
    }

    /// <summary>
    /// Never passed to RegisterCard, so both lookups in LookUpByClass are expected to return null.
    /// </summary>
    private class NeverRegistered : SimpleCard
    {
        public override CardDetails Details => new CardDetails();
    }

    private class HiddenCard : SimpleCard
    {
        public override CardDetails Details => new CardDetails { Title = "Hidden" };
    }

    /// <summary>
    /// Each card checked here must have exactly three stat lines and non-null art. A card with a
    /// different stat count fails here before its gun values are checked.
    /// </summary>
    private static CardInfo AssertCard<T>(string title, CardInfo.Rarity rarity, CardThemeColor.CardThemeColorType theme) where T : SimpleCard
    {
        CardInfo card = CardRegistry.GetCard<T>();
        Assert.Equal(title, card.cardName);
        Assert.False(string.IsNullOrEmpty(card.cardDescription));
        Assert.Equal(rarity, card.rarity);
        Assert.Equal(theme, card.colorTheme);
        Assert.NotNull(card.cardArt);
        Assert.Equal(3, card.cardStats.Length);
        return card;
    }

    [Fact]
    public void LoadingRegistersTheFourCardsShown()
    {
        foreach (Type type in new[] { typeof(Discard), typeof(Doubleup), typeof(LightBullets), typeof(Rebound) })
        {
            CardInfo card = CardRegistry.GetCard(type);
            Assert.NotNull(card);
            // Cards registered by loading the plug-in must stay out of the hidden list, which
            // HiddenCard joins.
            Assert.DoesNotContain(card, Cards.instance.hiddenCards);
        }
    }

    [Fact]
    public void DiscardCard()
    {
        Gun gun = AssertCard<Discard>("Discard", CardInfo.Rarity.Uncommon, CardThemeColor.CardThemeColorType.TechWhite).gun;
        Assert.Equal(0.5f, gun.reloadTime);
        Assert.Equal(0.71f, gun.attackSpeed);
        Assert.Equal(-5, gun.ammo);
    }

    [Fact]
    public void DoubleupCard()
    {
        Gun gun = AssertCard<Doubleup>("Double up", CardInfo.Rarity.Uncommon, CardThemeColor.CardThemeColorType.FirepowerYellow).gun;
        Assert.Equal(2, gun.numberOfProjectiles);
        Assert.Equal(0.71f, gun.reloadTime);
        Assert.Equal(0.71f, gun.damage);
    }

    [Fact]
    public void LightBulletsCard()
    {
        Gun gun = AssertCard<LightBullets>("Light Bullets", CardInfo.Rarity.Common, CardThemeColor.CardThemeColorType.TechWhite).gun;
        Assert.Equal(1.3f, gun.projectileSpeed);
        Assert.Equal(0.71f, gun.attackSpeed);
        Assert.Equal(0.86f, gun.damage);
    }

    [Fact]
    public void ReboundCard()
    {
        Gun gun = AssertCard<Rebound>("Rebound", CardInfo.Rarity.Common, CardThemeColor.CardThemeColorType.DestructiveRed).gun;
        Assert.Equal(1, gun.reflects);
        Assert.Equal(2f, gun.projectileSpeed);
        Assert.Equal(-1, gun.ammo);
    }

    [Fact]
    public void LookUpByClass()
    {
        // Same requires the generic lookup and the Type lookup to return one shared CardInfo
        // instance, not two equal builds.
        Assert.Same(CardRegistry.GetCard<Rebound>(), CardRegistry.GetCard(typeof(Rebound)));
        Assert.Null(CardRegistry.GetCard<NeverRegistered>());
        Assert.Null(CardRegistry.GetCard(typeof(NeverRegistered)));
    }

    [Fact]
    public void RegisterHiddenAndTwice()
    {
        CardRegistry.RegisterCard<HiddenCard>(hidden: true);
        CardInfo card = CardRegistry.GetCard<HiddenCard>();
        Assert.Equal("Hidden", card.cardName);
        Assert.Contains(card, Cards.instance.hiddenCards);

        // Discard was registered when the plug-in loaded, so registering it again must throw
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => CardRegistry.RegisterCard<Discard>());
    }
}
