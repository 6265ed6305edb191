/// <summary>
/// Shake state contract with an OnStart callback and a per-update OnUpdate callback.
/// </summary>
interface IShakeState
{
    void OnUpdate();
    void OnStart();
}
