using System;
using System.Threading;
using System.Threading.Tasks;

namespace PageCharm;

/// <summary>
/// Filesystem-installed PageCharm module. The framework/runtime owns discovery and dependency wiring;
/// the module contributes seed data and, through other abstractions, services/pages/blocks/templates/setup handling.
/// To avoid tight coupling with the DI abstraction, this type has no service lookup API. The runtime passes a provider through a seed context.
/// </summary>
public interface IPageCharmModule
{
    /// <summary>
    /// Id together with Version identifies an installed module.
    /// </summary>
    string Id { get; }
    Version Version { get; }
    /// <summary>
    /// Services come from the seed context, because the module itself has no service lookup.
    /// </summary>
    Task SeedAsync(IPageCharmModuleSeedContext context, CancellationToken cancellationToken = default);
}

public interface IPageCharmModuleSeedContext
{
    /// <summary>
    /// Provider that the runtime supplies for resolving services during seeding.
    /// </summary>
    IServiceProvider Services { get; }
}
