/*
 * Tracks update transfer progress as a size ratio and records each finished phase with its error
 * and time.
 */
namespace Quarevio.Server.Definitions.Update;

public class UpdateProgress
{
   public long TotalSize { get; set; }

   public long CurrentSize { get; set; }

   public UpdatePhase Phase { get; set; }

   public UpdatePhase LastPhase { get; set; }

   public DateTimeOffset LastTime { get; set; }

   public UpdateError UpdateError { get; set; }

   public bool ProgressValid => Progress >= 0;

   public double Progress
   {
      get
      {
         // Guards the division: a zero or negative total reports 0 instead of NaN or infinity.
         if (TotalSize <= 0)
         {
            return 0;
         }

         return (double)CurrentSize / TotalSize;
      }
   }

   public void Done(UpdatePhase updatePhase, UpdateError updateError, DateTimeOffset? timestamp = null)
   {
      LastPhase = updatePhase;
      UpdateError = updateError;
      // Falls back to the local current time when no timestamp is given.
      LastTime = timestamp ?? DateTimeOffset.Now;
   }
}
