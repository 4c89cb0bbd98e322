/*
 * Handler signature that receives the sender and a RemoteFileSelectedEventArgs instance.
 */
using System.Windows.Forms;

namespace branolix.Common.Ftp
{
  public delegate void RemoteFileSelectedEventHandler(object sender, RemoteFileSelectedEventArgs e);
}
