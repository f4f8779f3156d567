/*
 * Declares the handler signatures for change-listener and VMA client events, each taking a sender
 * and its event args.
 */
namespace Brareza.VMwareIntegration
{
	public delegate void ChangeListenerEventHandler(object sender, ChangeListenerEventArgs e);

	public delegate void VmaClientEventHandler(object sender, VmaClientEventArgs e);
}
