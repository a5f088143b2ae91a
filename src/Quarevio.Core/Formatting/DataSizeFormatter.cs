/*
 * Formats byte counts with binary units. GetAppropriateDataSize divides by 1024 until the value is
 * below 1024, stopping at TB, and returns a DataSize that joins number and unit. The other methods
 * map between byte counts and DataSizeUnit values, whose numeric values act as byte ratios.
 */
using System;

namespace Quarevio.Core.Formatting;

public static class DataSizeFormatter
{
    public const long KiloValue = 1024; // 2^10
    public const long MegaValue = 1048576; // 2^20

    public static string FormatWithUnits(long? bytes, bool showZeroAsEmpty = false)
    {
        // Null and negative counts also give an empty string, through the null DataSize below.
        // Zero shows as "0 B" unless showZeroAsEmpty is set.
        if (bytes == 0 && showZeroAsEmpty)
        {
            return string.Empty;
        }
        
        return GetAppropriateDataSize(bytes)?.ToString() ?? string.Empty;
    }
    
    public static DataSize? GetAppropriateDataSize(long? bytes)
    {
        if (!bytes.HasValue)
        {
            return null;
        }
        if (bytes < 0)
        {
            return null;
        }
        if (bytes < KiloValue)
        {
            return new DataSize(bytes.Value.ToString(), "B");
        }

        // The format keeps at most one decimal and drops a trailing zero; the current culture
        // chooses the decimal separator. Example: 1536 bytes gives "1.5 kB". Also, 1048575 bytes
        // is 1023.999 kB, still below 1024, so it prints "1024 kB".
        string format = "{0:0.#}";
        double kiloSize = bytes.Value / 1024.0;
        if (kiloSize < 1024)
        {
            return new DataSize(string.Format(format, kiloSize), "kB");
        }
        
        double megaSize = kiloSize / 1024.0;
        if (megaSize < 1024)
        {
            return new DataSize(string.Format(format, megaSize), "MB");
        }
        
        double gigaSize = megaSize / 1024.0;
        if (gigaSize < 1024)
        {
            return new DataSize(string.Format(format, gigaSize), "GB");
        }
        
        double teraSize = gigaSize / 1024.0;
        return new DataSize(string.Format(format, teraSize), "TB");
    }

    public static DataSizeUnit GetUnits(long bytes)
    {
        // The comparisons are strict, so a count exactly at a threshold stays in the smaller unit.
        // For example, 1024 gives Bytes here, while GetAppropriateDataSize shows "1 kB".
        if (bytes > (long)DataSizeUnit.Terabytes) // 2^40 Terabyte limit
        {
            return DataSizeUnit.Terabytes;
        }

        if (bytes > (long)DataSizeUnit.Gigabytes) // 2^30 Gigabyte limit
        {
            return DataSizeUnit.Gigabytes;
        }

        if (bytes > MegaValue) // 2^20 Megabyte limit
        {
            return DataSizeUnit.Megabytes;
        }

        if (bytes > KiloValue) // 2^10 Kilobyte limit
        {
            return DataSizeUnit.Kilobytes;
        }

        return DataSizeUnit.Bytes;
    }

    public static string GetUnitsString(DataSizeUnit units)
    {
        // Any value outside the five listed units throws.
        return units switch
        {
            DataSizeUnit.Bytes => "B",
            DataSizeUnit.Kilobytes => "kB",
            DataSizeUnit.Megabytes => "MB",
            DataSizeUnit.Gigabytes => "GB",
            DataSizeUnit.Terabytes => "TB",
            _ => throw new InvalidOperationException($"Units of range, units={units}"),
        };
    }

    public static long GetRatio(DataSizeUnit units)
    {
        return (long)units;
    }
}

/// <summary>
/// Holds an already formatted number and a unit label. ToString joins them with one space, as in
/// "1.5 kB".
/// </summary>
public class DataSize
{
    public string Size { get; }
    public string Unit { get; }

    public DataSize(string size, string unit)
    {
        Size = size;
        Unit = unit;
    }

    public override string ToString()
    {
        return Size + " " + Unit;
    }
}
