using System;
using System.IO;

namespace Quarevio.Core.Helpers;

public class TempFile : IDisposable
{
    public string FilePath 
    { 
        get; 
        init;
    }

    /// <summary>
    /// Creates an empty file straight away so the path exists for the file's lifetime.
    /// </summary>
    public TempFile()
    {
        FilePath = FileSystemHelper.GetTempFilePath(".tmp");
        File.Create(FilePath).Dispose();
    }

    #region IDisposable Support
    private bool _disposedValue;

    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated Dispose calls harmless.
        if (!_disposedValue)
        {
            if (disposing)
            {
                // The file is deleted only on explicit Dispose. Without it the file stays, because
                // no finalizer deletes it.
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
            }
            _disposedValue = true;
        }
    }

    // This code added to correctly implement the disposable pattern.
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
