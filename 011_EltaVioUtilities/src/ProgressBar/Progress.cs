namespace EltaVio.ProgressBar
{
  public static class Progress
  {
    private static bool _cancelButtonVisible = true;

    /// <summary>
    /// Progress shown from now on offers no cancel button.
    /// </summary>
    public static void HideCancelButton()
    {
      _cancelButtonVisible = false;
    }
  }
}
