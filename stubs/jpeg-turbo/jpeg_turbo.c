/* Stand-in for the game's native jpeg-turbo plug-in (the library JpegTurboWrapper imports),
 * written over libjpeg's documented API (Debian's libjpeg-turbo). */
#include <setjmp.h>
#include <stdio.h>
#include <stdlib.h>
#include <jpeglib.h>
#include <jerror.h>

#define EXPORT __attribute__((visibility("default")))

typedef void (*FillBufferCallback)(JOCTET *buffer, int *bytesAvailable, void **dummy, void *objectHandle);
typedef void (*WriteScanlineCallback)(JSAMPLE *row, int bytes, void *objectHandle);
typedef void (*OnHeaderReadyCallback)(int width, int height, int depth, int samples, void *objectHandle);

typedef struct {
    struct jpeg_source_mgr pub;
    FillBufferCallback fill;
    JOCTET *buffer;
    int buffersize;
    void *handle;
} source_mgr;

typedef struct {
    struct jpeg_error_mgr pub;
    jmp_buf jump;
} error_mgr;

static const JOCTET fake_eoi[2] = { 0xFF, JPEG_EOI };

static void init_source(j_decompress_ptr cinfo) { (void)cinfo; }

static void term_source(j_decompress_ptr cinfo) { (void)cinfo; }

/* Asks the managed side for more bytes; at its end, a fake EOI as libjpeg's docs recommend. */
static boolean fill_input_buffer(j_decompress_ptr cinfo)
{
    source_mgr *src = (source_mgr *)cinfo->src;
    int n = src->buffersize;
    void *dummy = NULL;
    src->fill(src->buffer, &n, &dummy, src->handle);
    if (n <= 0 || n > src->buffersize) {
        WARNMS(cinfo, JWRN_JPEG_EOF);
        src->pub.next_input_byte = fake_eoi;
        src->pub.bytes_in_buffer = 2;
    } else {
        src->pub.next_input_byte = src->buffer;
        src->pub.bytes_in_buffer = (size_t)n;
    }
    return TRUE;
}

static void skip_input_data(j_decompress_ptr cinfo, long count)
{
    struct jpeg_source_mgr *src = cinfo->src;
    if (count <= 0)
        return;
    while (count > (long)src->bytes_in_buffer) {
        count -= (long)src->bytes_in_buffer;
        src->fill_input_buffer(cinfo);
    }
    src->next_input_byte += count;
    src->bytes_in_buffer -= (size_t)count;
}

/* Errors go back to Decompress_JpegTurbo instead of ending the process. */
static void error_exit(j_common_ptr cinfo)
{
    longjmp(((error_mgr *)cinfo->err)->jump, 1);
}

static void output_message(j_common_ptr cinfo) { (void)cinfo; }

EXPORT void InitLibrary_JpegTurbo(void)
{
}

EXPORT void Decompress_JpegTurbo(FillBufferCallback fillBufferCallback, int buffersize,
    WriteScanlineCallback writeScanlineCallback, OnHeaderReadyCallback headerCallback, void *objectHandle)
{
    struct jpeg_decompress_struct cinfo;
    error_mgr err;
    source_mgr src;
    JSAMPARRAY row;

    if (buffersize <= 0 || !(src.buffer = malloc((size_t)buffersize)))
        return;
    cinfo.err = jpeg_std_error(&err.pub);
    err.pub.error_exit = error_exit;
    err.pub.output_message = output_message;
    if (setjmp(err.jump)) {
        jpeg_destroy_decompress(&cinfo);
        free(src.buffer);
        return;
    }
    jpeg_create_decompress(&cinfo);

    src.pub.init_source = init_source;
    src.pub.fill_input_buffer = fill_input_buffer;
    src.pub.skip_input_data = skip_input_data;
    src.pub.resync_to_restart = jpeg_resync_to_restart;
    src.pub.term_source = term_source;
    src.pub.next_input_byte = NULL;
    src.pub.bytes_in_buffer = 0;
    src.fill = fillBufferCallback;
    src.buffersize = buffersize;
    src.handle = objectHandle;
    cinfo.src = &src.pub;

    jpeg_read_header(&cinfo, TRUE);
    jpeg_start_decompress(&cinfo);
    headerCallback((int)cinfo.output_width, (int)cinfo.output_height, BITS_IN_JSAMPLE,
        cinfo.output_components, objectHandle);

    row = (*cinfo.mem->alloc_sarray)((j_common_ptr)&cinfo, JPOOL_IMAGE,
        cinfo.output_width * cinfo.output_components, 1);
    while (cinfo.output_scanline < cinfo.output_height) {
        jpeg_read_scanlines(&cinfo, row, 1);
        writeScanlineCallback(row[0], (int)(cinfo.output_width * cinfo.output_components), objectHandle);
    }
    jpeg_finish_decompress(&cinfo);
    jpeg_destroy_decompress(&cinfo);
    free(src.buffer);
}
