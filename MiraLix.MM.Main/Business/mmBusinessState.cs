/*
 * Enumerates states for business objects and their bound controls, and declares the state-change
 * handler signature, which receives the object and its event arguments.
 */
using System;

namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the valid states for every BaseBusinessObject.
  /// 
  public enum mmBusinessState
  {
    /// <summary>
    /// Most of values 1 to 19 pair an in-progress state with its completed one, such as Adding then
    /// Added; PreSaving, Bind and BrokenRulesWarnings have no pair.
    /// </summary>
    Adding              = 1,
    Added               = 2,
    Canceling           = 3,
    Canceled            = 4,
    Deleting            = 5,
    Deleted             = 6,
    Navigating          = 7,
    Navigated           = 8,
    Retrieving          = 9,
    Retrieved           = 10,
    PreSaving           = 11,
    Saving              = 12,
    Saved               = 13,
    Bind                = 14,
    BrokenRulesWarnings = 15,
    ReSyncing           = 16,
    ReSynced            = 17,
    UpdatingPKValue     = 18,
    UpdatedPKValue      = 19,
    // States of the bound controls and of the data they show
    None                = 0,
    /// <summary>
    /// Numbering resumes at 20, above the object states, so every member keeps a distinct value and
    /// the default value 0 maps to None.
    /// </summary>
    BoundEmpty          = 20,
    BoundPartial        = 21,
    UnboundBound        = 22,
    UnboundChanged      = 23,
    UnboundNew          = 24,
    Error               = 25,
    Edit                = 26,
    Changed             = 27,
    Undelete            = 28,
    Query               = 29,
    QueryLoad           = 30,
    NullValue           = 31,
    Undefined           = 32,
    Clear               = 33,
    ClearedForNew       = 34,
    AfterClearItems     = 35,
    Selected            = 36,
    DataSourceChanged   = 37,
    Refreshed           = 38,
    SubmitCancel        = 39,
    SubmitComplete      = 40,
    ItemAdding          = 41,
    ItemDeleted         = 42,
    TransactionBeginning = 43,
    TransactionCommitted = 44,
    TransactionRolledBack = 45,
    NoRowsExist         = 46,
    NoParentRow         = 47
  }

  /// 
  /// Delegate for handling a state change of a business object.
  /// 
  public delegate void mmBusinessStateChangeDelegate(mmBaseBusinessObject bizObj,
    mmBusinessStateChangeEventArgs e);
}
