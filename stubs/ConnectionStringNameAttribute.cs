// Stand-in for ABP's Volo.Abp.Data.ConnectionStringNameAttribute: names the connection string a DbContext uses.
using System;

namespace Volo.Abp.Data;

[AttributeUsage(AttributeTargets.Class)]
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
