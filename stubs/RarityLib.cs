// Small working replacement for the mod library RarityLib: a rarity looked up by its name.
using System;

namespace RarityLib.Utils
{
    public static class RarityUtils
    {
        public static CardInfo.Rarity GetRarity(string name)
        {
            return Enum.Parse<CardInfo.Rarity>(name);
        }
    }
}
