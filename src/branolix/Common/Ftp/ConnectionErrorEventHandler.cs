/*
 * Delegate signature for connection-error handlers, receiving the sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace branolix.Common.Ftp
{
  public delegate void ConnectionErrorEventHandler(object sender, EventArgs e);
}
