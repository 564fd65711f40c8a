/* Plain stand-in for psapi's EmptyWorkingSet: the Windows memory manager is not rebuilt here,
 * so it trims nothing and answers success. */
int EmptyWorkingSet(void *process)
{
    (void)process;
    return 1;
}
