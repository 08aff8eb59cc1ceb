// The message-code classes the scripts name (MessageKit codes), in the global namespace so
// every script sees them. Each refers to the code registry in src/Jalvevan/*Event.cs, one source of truth.

/// <summary>
/// Codes posted and observed by the gauge and connecting animations.
/// </summary>
public static class MessageDefines
{
    public const int TEST_RUNNER_CREATED = Jalvevan.EngineEvent.ENGINE_INIT;
    public const int GO_TO_CONNECTING = Jalvevan.AnimEvent.ANIM_GO_START;
    public const int START_CONNECTING_ANIMATIONS = Jalvevan.AnimEvent.ANIM_GO_END;
    public const int CONNECT_TEST_ENDED = Jalvevan.AnimEvent.ANIM_CONNECTING_END;
    public const int START_GAUGE_ANIMATIONS = Jalvevan.AnimEvent.ANIM_GAUGE_START;
    public const int GAUGE_END_ANIMATION = Jalvevan.AnimEvent.ANIM_GAUGE_END;
    public const int GAUGE_GO_TO_RESULT = Jalvevan.AnimEvent.ANIM_GAUGE_CANCEL;
    public const int CONNECT_TEST_STARTED = Jalvevan.AnimEvent.ANIM_GO_CIRCLE_END;
}

/// <summary>
/// Older names of the same codes. Those nothing posts share the code posted at the moment their
/// observers describe: a test starts (the start circle is clicked) or a test ends (end, cancel, error).
/// </summary>
public static class Note
{
    public const int PreparedListenersEvent = Jalvevan.EngineEvent.ENGINE_INIT;
    public const int NavigateToJalveVanPageEvent = Jalvevan.AnimEvent.ANIM_GO_START;
    public const int TestEndResultsToBootstrapEvent = Jalvevan.AnimEvent.ANIM_GAUGE_END;
    /// <summary>
    /// Fresh state of the headers and the share button. Nothing posts it: ServerSelection.setFreshState
    /// does this work by direct calls. Not the test-end code, which would blank the headers just filled.
    /// </summary>
    public const int RestartJalvevan = 8;
}

public static class Events
{
    public const int JALVEVAN_APPLY_CONFIG_URL = Jalvevan.ServerConfigEvent.REFRESH;
    public const int JALVEVAN_SHARE_REQUEST = Jalvevan.ShareEvent.SHARE_RESULT;
    public const int JALVEVAN_ABOUT_TEST = Jalvevan.AnimEvent.ANIM_GO_START;
    public const int JALVEVAN_ABOUT_TEST_COMPLETE = Jalvevan.AnimEvent.ANIM_GAUGE_END;
}
