/*
 * Reads four SQL Server connection strings, each from its own configuration source and key, once
 * at construction, and hands out new connections built from them on request. Every configuration
 * argument must be non-null or the constructor throws, while a missing key is passed to
 * ParseToText rather than checked here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ELVABEX.Web.API.Common;
using Microsoft.Extensions.Configuration;

namespace ELVABEX.Web.API.Repository
{
    public class ELVABEXDbContext
    {
        private readonly IConfiguration _configuration_ELVABEX;
        private readonly string _connectionString_ELVABEX;
        private readonly IConfiguration _configuration;
        private readonly string _connectionString;

        private readonly IConfiguration _configuration_deployment;
        private readonly string _connectionString_deployment;
        private readonly IConfiguration _configuration_priceRevision;
        private readonly string _connectionString_priceRevision;
        /// <summary>
        /// Argument order matters: each source is read under a different key, so swapping two
        /// sources would look each key up in the wrong configuration.
        /// </summary>
        public ELVABEXDbContext(IConfiguration configuration_ELVABEX, IConfiguration configuration, IConfiguration configuration_deployment, IConfiguration configuration_priceRevision)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _connectionString = _configuration["ConnectionString:SqlConnection"].ParseToText();
            _configuration_ELVABEX = configuration_ELVABEX ?? throw new ArgumentNullException(nameof(configuration_ELVABEX));
            _connectionString_ELVABEX = _configuration_ELVABEX["ConnectionString:SqlConnection_ELVABEX"].ParseToText();
            
            _configuration_deployment = configuration_deployment ?? throw new ArgumentNullException(nameof(configuration_deployment));
            _connectionString_deployment = _configuration_deployment["ConnectionString:SqlConnection_Deploy"].ParseToText();

            _configuration_priceRevision = configuration_priceRevision ?? throw new ArgumentNullException(nameof(configuration_priceRevision));
            _connectionString_priceRevision = _configuration_priceRevision["ConnectionString:SqlConnection_PriceRevision"].ParseToText();
        }

        /// <summary>
        /// Each call returns a fresh, unopened SqlConnection that this class keeps no reference to,
        /// so the caller must open and dispose it.
        /// </summary>
        public IDbConnection CreateConnection_ELVABEX() => new SqlConnection(_connectionString_ELVABEX);
        public IDbConnection CreateConnection() => new SqlConnection(_connectionString);
        public IDbConnection CreateConnectionDeployment() => new SqlConnection(_connectionString_deployment);
        public IDbConnection CreateConnectionPriceRevision() => new SqlConnection(_connectionString_priceRevision);
    }
}
