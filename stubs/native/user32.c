/* Plain stand-in for user32's DestroyIcon: the Windows window system is not rebuilt here, and
 * Mono's icon handles need no freeing through it, so it answers success. */
int DestroyIcon(void *icon)
{
    (void)icon;
    return 1;
}
