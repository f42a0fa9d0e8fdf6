/*
 * Shared persistence constants: the connection string name and the column length limits used by
 * the MaxLength attributes on the entities.
 */
using Volo.Abp.Data;

namespace Zalvotia.Ics.Mix;

public static class MixDbProperties
{
    public const string ConnectionStringName = "Mix";

    public const int MaxLength_Code = 64;

    public const int MaxLength_Name = 256;

    public const int MaxLength_Text = 2048;

    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;
}
