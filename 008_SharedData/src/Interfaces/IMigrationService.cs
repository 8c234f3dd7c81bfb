namespace Shared.Data.Interfaces
{
    /// <summary>
    /// Changes the schema forward, or back to a named or counted earlier point.
    /// </summary>
    public interface IMigrationService
    {
        /// <summary>
        /// Applies all pending migrations. Rollback to current state is not supported.
        /// </summary>
        void ApplyPendingMigrations();

        /// <summary>
        /// Rolls back the database schema to the state captured at the specified migration.
        /// </summary>
        /// <param name="targetShortNameOrFullId">Short name or full migration id (e.g. 20251117132206_BookingOperationType)</param>
        void RollbackTo(string targetShortNameOrFullId);

        /// <summary>
        /// Rolls back a relative number of previously applied migrations (1 = one step back).
        /// </summary>
        void RollbackSteps(int steps);
    }
}
