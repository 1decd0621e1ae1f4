// Stand-in for BepInEx's configuration: settings are bound and kept in memory (there is no file);
// a new value is clamped to the setting's range and raises SettingChanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly Dictionary<(string, string), ConfigEntryBase> m_entries = new Dictionary<(string, string), ConfigEntryBase>();

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            Bind(section, key, defaultValue, new ConfigDescription(description));

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            var entry = new ConfigEntry<T>(defaultValue, configDescription);
            // In this stub, binding a section and key that is already bound replaces the entry
            // with a new one at the default value. BepInEx instead hands back the entry already
            // bound.
            m_entries[(section, key)] = entry;
            return entry;
        }

        public bool TryGetEntry(string section, string key, out ConfigEntryBase entry) => m_entries.TryGetValue((section, key), out entry);
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null)
        {
            Description = description;
            AcceptableValues = acceptableValues;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value)
        {
            if (MinValue.CompareTo(value) > 0) return MinValue;
            if (MaxValue.CompareTo(value) < 0) return MaxValue;
            return value;
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigDescription description) { Description = description; }

        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; set; }
        public event EventHandler SettingChanged;

        protected void OnSettingChanged() => SettingChanged?.Invoke(this, EventArgs.Empty);

        // The text form a settings file would hold: true/false, a number, or a key name.
        public void SetSerializedValue(string value)
        {
            Type type = BoxedValue.GetType();
            if (type == typeof(KeyboardShortcut)) BoxedValue = KeyboardShortcut.Deserialize(value);
            else BoxedValue = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;

        internal ConfigEntry(T defaultValue, ConfigDescription description) : base(description) { m_value = defaultValue; }

        public T Value
        {
            get => m_value;
            set
            {
                if (Description?.AcceptableValues != null) value = (T)Description.AcceptableValues.Clamp(value);
                if (Equals(m_value, value)) return;
                m_value = value;
                OnSettingChanged();
            }
        }

        public override object BoxedValue { get => Value; set => Value = (T)value; }
    }

    public struct KeyboardShortcut
    {
        public KeyboardShortcut(KeyCode mainKey) { MainKey = mainKey; }

        public KeyCode MainKey { get; }

        public bool IsDown() => Input.GetKeyDown(MainKey);

        public override string ToString() => MainKey.ToString();

        /// <summary>
        /// Only a single key name is read here, while BepInEx's Deserialize also reads modifier
        /// keys after the main key.
        /// </summary>
        public static KeyboardShortcut Deserialize(string str) => new KeyboardShortcut((KeyCode)Enum.Parse(typeof(KeyCode), str, true));
    }
}
