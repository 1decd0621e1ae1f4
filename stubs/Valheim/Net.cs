// Stand-in for the game's network layer: one ZDO per networked object holding one value per key and
// type (a value set under one type is read only under that type), an owner peer, and the game clock.
// The local peer is the local player's.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StringExtensionMethods
{
    // FNV-1a over the characters: the same text gives the same number in every run.
    public static int GetStableHashCode(this string str)
    {
        unchecked
        {
            uint hash = 2166136261;
            foreach (char c in str) hash = (hash ^ c) * 16777619;
            return (int)hash;
        }
    }
}

public static class ZDOVars
{
    public static readonly int s_inUse = "InUse".GetStableHashCode();
    public static readonly int s_items = "items".GetStableHashCode();
    public static readonly int s_content = "Content".GetStableHashCode();
    public static readonly int s_startTime = "StartTime".GetStableHashCode();
    public static readonly int s_cheatedQueued = "CheatedQueued".GetStableHashCode();
}

public struct ZDOID
{
    public ZDOID(long userID, uint id)
    {
        UserID = userID;
        ID = id;
    }

    public long UserID { get; }
    public uint ID { get; }
}

public class ZDO
{
    public ZDOID m_uid;
    private long m_owner;
    private readonly Dictionary<(int, Type), object> m_values = new Dictionary<(int, Type), object>();

    public ZDO(ZDOID uid, long owner)
    {
        m_uid = uid;
        m_owner = owner;
    }

    public bool IsOwner() => m_owner == ZNet.LocalPeer;
    public void SetOwner(long uid) => m_owner = uid;

    public void Set(string name, string value) => Set(name.GetStableHashCode(), value);
    public void Set(int hash, string value) => m_values[(hash, typeof(string))] = value;
    public void Set(int hash, int value) => m_values[(hash, typeof(int))] = value;
    public void Set(int hash, long value) => m_values[(hash, typeof(long))] = value;
    public void Set(int hash, bool value) => m_values[(hash, typeof(bool))] = value;

    public string GetString(string name, string defaultValue = "") => GetString(name.GetStableHashCode(), defaultValue);
    public string GetString(int hash, string defaultValue = "") => Get(hash, defaultValue);
    public int GetInt(int hash, int defaultValue = 0) => Get(hash, defaultValue);
    public long GetLong(int hash, long defaultValue = 0) => Get(hash, defaultValue);

    // Each type keeps its own value under a key; one never set under this type reads as the default.
    private T Get<T>(int hash, T defaultValue) => m_values.TryGetValue((hash, typeof(T)), out object value) ? (T)value : defaultValue;
}

public class ZNetView : MonoBehaviour
{
    private static uint s_nextId;
    private ZDO m_zdo;

    // The view's ZDO is made by the peer that makes the object, which then owns it.
    private void Awake() => m_zdo = new ZDO(new ZDOID(ZNet.LocalPeer, ++s_nextId), ZNet.LocalPeer);

    private void OnDestroy() => m_zdo = null;

    public bool IsValid() => m_zdo != null;
    public ZDO GetZDO() => m_zdo;
    public bool IsOwner() => m_zdo != null && m_zdo.IsOwner();

    public void ClaimOwnership()
    {
        if (m_zdo != null) m_zdo.SetOwner(ZNet.LocalPeer);
    }
}

public class ZNet : MonoBehaviour
{
    private static readonly DateTime WorldStart = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static ZNet instance;

    internal static long LocalPeer => Player.m_localPlayer != null ? Player.m_localPlayer.GetPlayerID() : 0L;

    private void Awake() => instance = this;

    // The network's time runs with the game clock.
    public DateTime GetTime() => WorldStart.AddSeconds(Time.time);
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new List<GameObject>();

    private void Awake() => instance = this;

    public GameObject GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);
}
