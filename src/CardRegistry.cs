/*
 * Builds custom cards through the card framework and, when each build callback fires, stores the
 * resulting CardInfo in a static map keyed by card type. Later lookups by generic type or by Type
 * read that map, and return null until the card's callback has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnboundLib;
using UnboundLib.Cards;
using ModdingUtils.MonoBehaviours;

public static class CardRegistry
{
    public static void RegisterCard<T>(bool hidden = false) where T : CustomCard
    {
        CustomCard.BuildCard<T>((c) =>
        {
            StoreCard<T>(c);

            if (hidden)
            {
                ModdingUtils.Utils.Cards.instance.AddHiddenCard(c);
            }
        });
    }

    private static void StoreCard<T>(CardInfo card) where T : CustomCard
    {
        // Dictionary.Add throws on a duplicate key, so registering the same card type twice fails
        // here.
        storedCardInfo.Add(typeof(T), card);
    }

    public static CardInfo GetCard<T>() where T : CustomCard
    {
        if (storedCardInfo.TryGetValue(typeof(T), out CardInfo c))
        {
            return c;
        }
        return null;
    }

    public static CardInfo GetCard (Type cardType)
    {
        if (storedCardInfo.TryGetValue(cardType, out CardInfo c))
        {
            return c;
        }
        return null;
    }

    private static Dictionary<Type, CardInfo> storedCardInfo = new Dictionary<Type, CardInfo>();
}
