using System;

namespace MiraLix.MM.Main.Business
{
  /// 
  /// Summary description for ImmObjectPage.
  /// 
  public interface ImmObjectPage
  {
    /// 
    /// Gets the type of the object.
    /// 
    /// The type of the object.
    Type ObjectType { get; }

    /// 
    /// Gets the index of the page.
    /// 
    /// The index of the page.
    int PageIndex { get; }

    /// 
    /// Gets the page count.
    /// 
    /// The page count.
    int PageCount { get; }
  }
}
