/*
 * Signal types for gameplay; each type parameter is the payload its listeners receive.
 */
using strange.extensions.signal.impl;

public class PlayerMoveSignal : Signal<Point2D>
{
}
public class GameplayOverSignal : Signal<GameplayResult>
{
}
public class UsePowerUpSignal : Signal<PowerUpType>
{
}
public class LoadMenuSignal : Signal
{
}
public class TryShowInterstitialSignal : Signal
{
}
public class ShowResultScreenSignal : Signal
{
}
