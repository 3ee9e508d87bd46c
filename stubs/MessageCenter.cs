// Stand-in for the message-center module's selector attribute, read by that module's forms.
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
