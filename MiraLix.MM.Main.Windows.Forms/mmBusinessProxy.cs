using MiraLix.MM.Main.Business;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// implements the proxy pattern
	/// </summary>
	public class mmBusinessProxy : mmBusinessProxyBase
  {
    public mmBusinessProxy(object proxyContext)
    {
      ProxyContext = proxyContext;
    }

    public virtual void RegisterBoundControl(ImmBinding boundControl)
    {
        // Each call adds another subscription, so registering a control twice makes its handler
        // run twice per state change. Unregister removes one matching subscription per call.
        StateChange += new mmBusinessStateChangeDelegate(boundControl.StateChangeHandler);
    }
    /// <summary>
    /// automatically called (and must be called) just before the content of the control is bound
    /// </summary>
    public virtual void UnregisterBoundControl(ImmBinding boundControl)
    {
        StateChange -= new mmBusinessStateChangeDelegate(boundControl.StateChangeHandler);
    }
  }
}
