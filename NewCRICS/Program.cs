/*
 * Hosts an Orleans silo on a single machine inside an ASP.NET Core MVC app and schedules CacheSave
 * with Quartz. The silo holds the grains and provides Redis grain storage and in-memory streams.
 * Quartz runs the checkpoint job every minute while the web pipeline serves the controller routes.
 */
using Common.Cache;
using Microsoft.Extensions.Caching.Memory;
using NewCRICS.Jobs;
using Orleans.Configuration;
using Orleans.Persistence;
using Quartz;
using StackExchange.Redis;

namespace NewCRICS
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            builder.Host.UseOrleans(static siloBuilder =>
            {
                siloBuilder.Configure<GrainCollectionOptions>(options =>
                {
                    // An activation that stays idle for 10 minutes is collected, which runs its
                    // OnDeactivateAsync; deactivation may take up to another 10 minutes.
                    options.CollectionAge = TimeSpan.FromMinutes(10);
                    options.DeactivationTimeout = TimeSpan.FromMinutes(10);
                });
                siloBuilder.Configure<Orleans.Configuration.SchedulingOptions>(options =>
                {
                    // Orleans warns once more than 10000 work items are queued, and when a work
                    // item waits longer than 5 seconds.
                    options.MaxPendingWorkItemsSoftLimit = 10000;
                    options.DelayWarningThreshold = TimeSpan.FromSeconds(5);
                });
                // Uses silo port 11111 and gateway port 30000, passes no primary silo endpoint,
                // and sets "dev" as both the cluster ID and the service ID.
                siloBuilder.UseLocalhostClustering(11111, 30000, null, "dev", "dev");

                siloBuilder.AddRedisGrainStorage("RedisStorage", options =>
                {
                    // With AbortOnConnectFail set to false, the connection keeps retrying instead
                    // of failing startup when Redis at localhost:6379 is down.
                    options.ConfigurationOptions = new ConfigurationOptions()
                    {
                        EndPoints = { "localhost:6379" },
                        AbortOnConnectFail = false,
                    };
                });
                // The grains ask for this stream provider by name when they activate.
                siloBuilder.AddMemoryStreams("StreamProvider");
                // Memory streams keep their subscription state in the storage named PubSubStore,
                // so that storage must be registered alongside them.
                siloBuilder.AddMemoryGrainStorage("PubSubStore");


            });
            builder.Services.AddControllersWithViews();
            builder.Services.AddQuartz(q =>
            {
                var jobKey = new JobKey("CacheSaveJob");
                q.AddJob<CacheSave>(opts => opts.WithIdentity(jobKey));

                // Fires CacheSaveJob every calendar minute.
                q.AddTrigger(opts => opts
                    .ForJob(jobKey)
                    .WithIdentity("CacheSaveJob-trigger")
                    .WithCalendarIntervalSchedule(x =>
                        x.WithIntervalInMinutes(1).Build()
                    )
                );
            });
            // On shutdown, the host waits for a checkpoint that is already running to finish.
            builder.Services.AddQuartzHostedService(q => q.WaitForJobsToComplete = true);
            var app = builder.Build();


            // Configure the HTTP request pipeline.
            if (!app.Environment.IsDevelopment())
            {
                // Outside Development, an unhandled exception re-runs the request at Home/Error,
                // which renders the error view.
                app.UseExceptionHandler("/Home/Error");
            }
            app.UseStaticFiles();

            app.UseRouting();

            app.UseAuthorization();

            // The defaults map a bare "/" to HomeController.Index.
            app.MapControllerRoute(
                name: "default",
                pattern: "{controller=Home}/{action=Index}/{id?}");

            app.Run();



        }
    }
}
