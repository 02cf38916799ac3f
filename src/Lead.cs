namespace Obsalin
{
    // The element types of AppSession's lists; nothing reads a member of them yet.
    public class Lead { }

    public class LeadTarget { }

    public class Log { }
}
