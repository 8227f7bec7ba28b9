/*
 * Handler signature for security messages, with the Security object as sender.
 */
namespace Midelor.Shared.Security
{
    public delegate void SecurityMessageHandler(Security sender, SecurityMessageEventArgs e);
}
