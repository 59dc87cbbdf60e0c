namespace CountDownTimer
{
    /// <summary>
    /// How the timer counts down; the names are stored as text under DefaultCountdownType.
    /// </summary>
    public enum CountdownType
    {
        TimeSpan = 0,
        ExpirationTime
    }
}
