/// <summary>
/// Picks which of SoundsManager's sources PlaySound and StopSound act on.
/// </summary>
public enum MenueSounds
{
    WooshSound,
    Unlock,
    ButtonClick,
    Equip,
    digitalCounter,
    EnemyKill,
    deadSound
}
