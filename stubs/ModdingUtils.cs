// Small working replacement for the mod library ModdingUtils: the list of hidden cards. The mod
// imports the namespace ModdingUtils.MonoBehaviours but uses nothing in it; a namespace exists in an
// assembly only through a type, so it holds one empty type.
using System.Collections.Generic;

namespace ModdingUtils.Utils
{
    public class Cards
    {
        public static readonly Cards instance = new Cards();

        public readonly List<CardInfo> hiddenCards = new List<CardInfo>();

        public void AddHiddenCard(CardInfo card)
        {
            hiddenCards.Add(card);
        }
    }
}

namespace ModdingUtils.MonoBehaviours
{
    internal class NamespaceMarker
    {
    }
}
