/// <summary>
/// A passive ability whose Act stays the empty base one, run every refreshTime seconds.
/// </summary>
public class AttackAbility : PassiveAbility {
}
