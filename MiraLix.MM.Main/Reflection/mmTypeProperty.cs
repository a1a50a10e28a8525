namespace MiraLix.MM.Main.Reflection
{
  /// 
  /// Lists the properties of a type that can be queried.
  /// 
  public enum mmTypeProperty
  {
    /// <summary>
    /// The type properties that can be asked for by name.
    /// </summary>
    FullName    = 0,
    Name        = 1,
    Namespace   = 2,
    BaseType    = 3,
    IsClass     = 4,
    IsEnum      = 5,
    IsInterface = 6,
    IsValueType = 7,
    IsAbstract  = 8
  }
}
