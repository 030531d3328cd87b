/// <summary>
/// A stat with the base defaults: clamped to 0–100, low below 20, and no hooks overridden.
/// </summary>
public class Health : StatAbility {
}
