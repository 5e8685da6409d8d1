/* Stand-in for the Win32 calls of HamVNAS (gdi32.dll, user32.dll, kernel32.dll's
 * GetVolumeInformation) under Mono on Linux, where libgdiplus has none of them.
 * The GDI drawing calls are a renderer that is not rebuilt: they draw nothing and
 * report success. ReleaseDC hands the HDC back to libgdiplus, GetVolumeInformation
 * reads the filesystem id of the path. Mapped in by HamVNAS.exe.config. */
#include <dlfcn.h>
#include <string.h>
#include <sys/statvfs.h>

typedef void *HDC;

int MoveToEx(HDC hdc, int x, int y, void *pt) { return 1; }
int LineTo(HDC hdc, int x, int y) { return 1; }
int Rectangle(HDC hdc, int l, int t, int r, int b) { return 1; }
int Ellipse(HDC hdc, int l, int t, int r, int b) { return 1; }
int SetROP2(HDC hdc, int mode) { return 13; }
int CreatePen(int style, int width, int color) { return 1; }
int SelectObject(HDC hdc, int obj) { return 1; }
int DeleteObject(int obj) { return 1; }

/* Under Mono the HDC of Graphics.GetHdc is the GDI+ graphics itself: give it back */
int ReleaseDC(void *hwnd, HDC hdc)
{
    static int (*release)(void *, void *) = 0;
    if (!release) {
        void *lib = dlopen("libgdiplus.so", RTLD_LAZY);
        if (!lib) lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
        if (lib) release = (int (*)(void *, void *))dlsym(lib, "GdipReleaseDC");
    }
    if (!release || !hdc) return 0;
    return release(hdc, hdc) == 0;
}

int GetVolumeInformation(const char *root, char *volName, unsigned volSize, unsigned *serial,
                         unsigned *maxLen, unsigned *flags, char *fsName, unsigned fsSize)
{
    struct statvfs st;
    if (statvfs(root && *root ? root : "/", &st) != 0) return 0;
    if (serial) *serial = (unsigned)st.f_fsid;
    if (maxLen) *maxLen = (unsigned)st.f_namemax;
    if (flags) *flags = 0;
    if (volName && volSize) volName[0] = 0;
    if (fsName && fsSize) fsName[0] = 0;
    return 1;
}
