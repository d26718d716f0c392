/*
 * Takes a fold-over checkpoint of Cache's FASTER store on each Quartz run; exceptions are
 * swallowed, so the job never reports failure.
 */
using Common.Cache;
using FASTER.core;
using Quartz;

namespace NewCRICS.Jobs
{
    public class CacheSave : IJob
    {
        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                await Cache.store.TakeFullCheckpointAsync(CheckpointType.FoldOver);
            }
            catch (Exception)
            {
            }
        }
    }
}
