namespace EltaVio.ProgressBar
{
  public static class Progress
  {
    /// <summary>
    /// Whether progress windows offer a cancel button.
    /// </summary>
    public static bool CancelButtonVisible { get; private set; } = true;

    /// <summary>
    /// Progress shown from now on offers no cancel button.
    /// </summary>
    public static void HideCancelButton()
    {
      CancelButtonVisible = false;
    }
  }
}
