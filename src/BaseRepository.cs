using Microsoft.Extensions.Logging;
using System;

namespace ELVABEX.Web.API.Repository
{
    /// <summary>
    /// Base for repositories: gives subclasses the shared database context and a logger, both
    /// checked for null when constructed.
    /// </summary>
    public class BaseRepository
    {
        protected readonly ELVABEXDbContext _dbContext;
        protected readonly ILogger<BaseRepository>? _logger;

        public BaseRepository(ELVABEXDbContext dbContext, ILogger<BaseRepository> logger)
        {
            // Null arguments fail here at construction rather than at the first query.
            _dbContext = dbContext ?? throw new ArgumentNullException(nameof(dbContext));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
    }
}
