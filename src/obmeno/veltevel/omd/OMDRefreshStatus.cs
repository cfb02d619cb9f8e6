/*
 * Lists refresh states from server start, through snapshot processing, to completion.
 */
namespace obmeno.veltevel.omd {
    public enum OMDRefreshStatus {
        ServerStarted,
        WaitingNextWave,
        NewWaveStarted,
        ProcessingSnapShot,
        RefreshCompleted
    }
}
