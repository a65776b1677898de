// Small working replacement for the card builder of the mod library UnboundLib, written from the
// mod's calls: BuildCard makes the card, lets it set its stats and describe itself, and hands the
// built CardInfo on.
using System;
using UnityEngine;

namespace UnboundLib.Cards
{
    public abstract class CustomCard : MonoBehaviour
    {
        public virtual void SetupCard(CardInfo cardInfo, Gun gun, ApplyCardStats cardStats, CharacterStatModifiers statModifiers, Block block)
        {
        }

        // Writes the card's title, description, rarity, theme, art and stat lines onto its CardInfo.
        protected abstract void Describe(CardInfo cardInfo);

        public static void BuildCard<T>(Action<CardInfo> callback) where T : CustomCard
        {
            T card = Activator.CreateInstance<T>();
            CardInfo cardInfo = new CardInfo();
            cardInfo.gun = new Gun();
            cardInfo.statModifiers = new CharacterStatModifiers();
            card.SetupCard(cardInfo, cardInfo.gun, new ApplyCardStats(), cardInfo.statModifiers, new Block());
            card.Describe(cardInfo);
            callback(cardInfo);
        }
    }
}
