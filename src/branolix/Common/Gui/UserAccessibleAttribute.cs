/*
 * Declares a callback type that takes a designer host and an arbitrary argument and returns an
 * object.
 */
using System.ComponentModel.Design;


namespace branolix.Common.Gui
{
    public delegate object TransactionAwareParammedMethod(IDesignerHost theHost, object theParam);
}
