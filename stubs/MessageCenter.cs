// Stand-in for the message-center module's selector attribute; that module's dynamic form reads
// it, and no page here renders one.
using System;

namespace Zalvotia.Ics.MessageCenter.Web.EasySelectors;

/// <summary>
/// Marks a property as a message-group select fed from the given endpoints.
/// </summary>
public class MessageGroupEasySelectorAttribute : Attribute
{
    public MessageGroupEasySelectorAttribute(params string[] arguments)
    {
    }
}
