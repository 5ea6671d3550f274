// Stand-in for Unity Localization (not available here): locales, the selected locale and its change event, string
// tables registered by the start, and LocalizedString reading its entry from the table of the selected locale.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Localization.Settings;

namespace UnityEngine.Localization
{
    [Serializable]
    public struct LocaleIdentifier : IEquatable<LocaleIdentifier>
    {
        [SerializeField] string m_Code;

        public LocaleIdentifier(string code) { m_Code = code ?? ""; }

        public string Code => m_Code ?? "";

        public static implicit operator LocaleIdentifier(string code) => new(code);

        public bool Equals(LocaleIdentifier other) => Code == other.Code;
        public override bool Equals(object obj) => obj is LocaleIdentifier id && Equals(id);
        public override int GetHashCode() => Code.GetHashCode();
        public static bool operator ==(LocaleIdentifier a, LocaleIdentifier b) => a.Equals(b);
        public static bool operator !=(LocaleIdentifier a, LocaleIdentifier b) => !a.Equals(b);
        public override string ToString() => Code;
    }

    public class Locale : ScriptableObject
    {
        [SerializeField] LocaleIdentifier m_Identifier;
        [SerializeField] string m_LocaleName;

        public LocaleIdentifier Identifier { get => m_Identifier; set => m_Identifier = value; }
        public string LocaleName { get => m_LocaleName; set => m_LocaleName = value; }

        public static Locale CreateLocale(string code) => CreateLocale(new LocaleIdentifier(code));

        public static Locale CreateLocale(LocaleIdentifier identifier)
        {
            var locale = CreateInstance<Locale>();
            string language;
            try { language = CultureInfo.GetCultureInfo(identifier.Code).EnglishName; }
            catch (CultureNotFoundException) { language = identifier.Code; }
            locale.m_Identifier = identifier;
            locale.m_LocaleName = locale.name = $"{language} ({identifier.Code})";
            return locale;
        }

        public override string ToString() => LocaleName;
    }

    [Serializable]
    public abstract class LocalizedReference
    {
        [SerializeField] string m_TableReference = "";
        [SerializeField] string m_TableEntryReference = "";

        /// <summary>The string table's name.</summary>
        public string TableReference { get => m_TableReference; set => m_TableReference = value ?? ""; }
        /// <summary>The entry's key in the table.</summary>
        public string TableEntryReference { get => m_TableEntryReference; set => m_TableEntryReference = value ?? ""; }

        public bool IsEmpty => string.IsNullOrEmpty(m_TableReference) && string.IsNullOrEmpty(m_TableEntryReference);

        public void SetReference(string table, string entry)
        {
            TableReference = table;
            TableEntryReference = entry;
        }

        public override string ToString() => $"[{TableReference}]{TableEntryReference}";
    }

    [Serializable]
    public class LocalizedString : LocalizedReference
    {
        public LocalizedString() { }
        public LocalizedString(string tableReference, string entryReference) => SetReference(tableReference, entryReference);

        /// <summary>The entry in the selected locale's table, else the entry key.</summary>
        public string GetLocalizedString()
            => LocalizationSettings.StringDatabase.GetLocalizedString(TableReference, TableEntryReference);

        /// <summary>The entry formatted with the arguments ({0}, {1}... as string.Format).</summary>
        public string GetLocalizedString(params object[] arguments)
        {
            var text = GetLocalizedString();
            if (arguments == null || arguments.Length == 0) return text;
            try { return string.Format(text, arguments); }
            catch (FormatException e)
            {
                Debug.LogError($"Localization: could not format \"{text}\" ({e.Message})");
                return text;
            }
        }
    }
}

namespace UnityEngine.Localization.Settings
{
    public class LocalesProvider
    {
        public List<Locale> Locales { get; } = new();

        public Locale GetLocale(LocaleIdentifier id) => Locales.Find(l => l != null && l.Identifier == id);
        public Locale GetLocale(string code) => GetLocale(new LocaleIdentifier(code));

        public void AddLocale(Locale locale)
        {
            if (locale != null && GetLocale(locale.Identifier) == null) Locales.Add(locale);
        }
    }

    /// <summary>The string tables: locale code → table name → entry key → text.</summary>
    public class LocalizedStringDatabase
    {
        readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> _tables = new();

        internal void Register(string locale, string table, IDictionary<string, string> entries)
        {
            if (!_tables.TryGetValue(locale, out var byName)) _tables[locale] = byName = new();
            if (!byName.TryGetValue(table, out var t)) byName[table] = t = new();
            foreach (var e in entries) t[e.Key] = e.Value;
        }

        public string GetLocalizedString(string table, string entry, Locale locale = null)
        {
            locale ??= LocalizationSettings.SelectedLocale;
            var code = locale != null ? locale.Identifier.Code : "";
            if (_tables.TryGetValue(code, out var byName) && byName.TryGetValue(table ?? "", out var t)
                && t.TryGetValue(entry ?? "", out var text))
                return text;
            // A missing locale, table or entry gives the entry key itself, unlike Unity
            // Localization, whose default for a missing translation is a message saying that no
            // translation was found.
            return entry ?? "";
        }
    }

    public class LocalizationSettings : ScriptableObject
    {
        static Locale _selected;

        public static LocalesProvider AvailableLocales { get; } = new();
        public static LocalizedStringDatabase StringDatabase { get; } = new();

        public static event Action<Locale> SelectedLocaleChanged;

        /// <summary>The selected locale; English ("en") until another is selected.</summary>
        public static Locale SelectedLocale
        {
            get
            {
                // With none selected, this getter takes the "en" locale, creating and adding one
                // if it is absent. Unity Localization instead chooses through its startup locale
                // selectors and creates no locale.
                if (_selected == null)
                {
                    _selected = AvailableLocales.GetLocale("en");
                    if (_selected == null) AddLocale(_selected = Locale.CreateLocale("en"));
                }
                return _selected;
            }
            set
            {
                if (value == _selected) return;
                AddLocale(value);
                _selected = value;
                SelectedLocaleChanged?.Invoke(value);
            }
        }

        /// <summary>Adds a locale to the available ones (the start's registration).</summary>
        public static void AddLocale(Locale locale) => AvailableLocales.AddLocale(locale);

        /// <summary>Registers (or adds to) the string table of this name for the locale code (the start's registration).</summary>
        public static void RegisterTable(string locale, string table, IDictionary<string, string> entries)
            => StringDatabase.Register(locale, table, entries);
    }
}
