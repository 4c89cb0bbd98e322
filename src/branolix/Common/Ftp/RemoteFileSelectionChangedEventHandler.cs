/*
 * Handler signature that receives the sender and a RemoteFileSelectionChangedEventArgs instance.
 */
using System.Windows.Forms;

namespace branolix.Common.Ftp
{
	public delegate void RemoteFileSelectionChangedEventHandler(object sender, RemoteFileSelectionChangedEventArgs e);
}
