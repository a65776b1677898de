// Plays the host's part: creates the plug-in and calls its Awake, then its Start, as the loader and
// the engine do, then shows each card named on the command line (every card class of the mod when
// none is named) as the game would put it before a player.
using System;
using System.Linq;
using System.Reflection;
using UnboundLib.Cards;

Assembly mod = typeof(DeltaCardsPlugin).Assembly;
DeltaCardsPlugin plugin = new DeltaCardsPlugin();
foreach (string step in new[] { "Awake", "Start" })
{
    typeof(DeltaCardsPlugin).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
}

string[] names = args.Length > 0 ? args : mod.GetTypes().Where(t => t.IsSubclassOf(typeof(CustomCard))).Select(t => t.Name).ToArray();
foreach (string name in names)
{
    Type type = mod.GetType(name);
    CardInfo card = type == null ? null : CardRegistry.GetCard(type);
    if (card == null)
    {
        Console.WriteLine($"{name}: no registered card class of that name");
        continue;
    }
    Console.WriteLine($"{card.cardName} ({name}): {card.cardDescription}");
    Console.WriteLine($"  rarity {card.rarity}, theme {card.colorTheme}");
    foreach (CardInfoStat stat in card.cardStats)
    {
        Console.WriteLine($"  {(stat.positive ? "+" : "-")} {stat.stat} {stat.amount}");
    }
    PrintChanged(card.gun, new Gun());
    PrintChanged(card.statModifiers, new CharacterStatModifiers());
}

// Prints each field that the card's SetupCard moved away from a new object's value.
static void PrintChanged(object changed, object blank)
{
    foreach (FieldInfo field in changed.GetType().GetFields())
    {
        object value = field.GetValue(changed);
        if (!value.Equals(field.GetValue(blank)))
        {
            Console.WriteLine($"  {changed.GetType().Name}.{field.Name} = {value}");
        }
    }
}
