// Small working replacement for the mod library ModsPlus, written from the mod's calls: a card
// described by one CardDetails, and card art, which is a blank placeholder here (no network).
using UnboundLib.Cards;
using UnityEngine;

namespace ModsPlus
{
    public abstract class SimpleCard : CustomCard
    {
        public abstract CardDetails Details { get; }

        protected override void Describe(CardInfo cardInfo)
        {
            CardDetails details = Details;
            cardInfo.cardName = details.Title;
            cardInfo.cardDescription = details.Description;
            cardInfo.rarity = details.Rarity;
            cardInfo.colorTheme = details.Theme;
            cardInfo.cardArt = details.Art;
            cardInfo.cardStats = details.Stats;
        }
    }

    public class CardDetails
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ModName { get; set; }
        public CardInfo.Rarity Rarity { get; set; }
        public CardThemeColor.CardThemeColorType Theme { get; set; }
        public GameObject Art { get; set; }
        public CardInfoStat[] Stats { get; set; }
    }

    public class DeckSmithUtil
    {
        public static DeckSmithUtil Instance { get; } = new DeckSmithUtil();

        // Nothing is downloaded: the art is a blank placeholder whatever the address.
        public GameObject GetArtFromUrl(string url)
        {
            return new GameObject();
        }
    }
}
