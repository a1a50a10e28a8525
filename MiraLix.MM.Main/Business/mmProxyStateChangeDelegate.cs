using System;

namespace MiraLix.MM.Main.Business
{
  /// 
  /// Delegate for handling a proxy state change of a business object.
  /// 
  public delegate void mmProxyStateChangeDelegate(mmBaseBusinessObject bizObj,
    mmProxyStateChangeEventArgs e);
}
