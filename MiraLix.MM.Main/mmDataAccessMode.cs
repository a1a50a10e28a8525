namespace MiraLix.MM.Main
{
  /// 
  /// Lists the valid data access modes.
  /// 
  public enum mmDataAccessMode
  {
    /// <summary>
    /// Tells whether data is reached directly or through a web service.
    /// </summary>
    Local			=0, 
    WebService	=1
  }
}
