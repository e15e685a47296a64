/// <summary>
/// The player's LookAtTarget: PlayerDetector gives it the enemy to turn to.
/// </summary>
public class LookAtTarget2 : LookAtTarget
{
}
