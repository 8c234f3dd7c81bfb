/*
 * Satisfies IDocumentSynchronizer by passing each document sync request, keyed by Guid, to the
 * DBSyncManager given at construction.
 */
using BarnEntry.Managers;
using Shared.Client.Interfaces;
using System;
using System.Threading.Tasks;

namespace BarnEntry.Services
{
    public class DocumentSynchronizer : IDocumentSynchronizer
    {
        private readonly DBSyncManager _dbSyncManager;
        public DocumentSynchronizer(DBSyncManager dbSyncManager) 
        { 
            _dbSyncManager = dbSyncManager;
        }

        /// <summary>
        /// Returns the manager's boolean unchanged; exceptions from the awaited call reach the
        /// caller.
        /// </summary>
        public async Task<bool> TrySyncDocument(Guid documentId)
        {
            return await _dbSyncManager.TrySyncDocument(documentId);
        }
    }
}
