/*
 * Stand-in for the native PDF engine (wPDFControlDemo04x64.DLL / wPDFControlDemo05x64.DLL), which
 * can't be had here. It is not that engine: it exports only the WPDF_ functions that the library
 * calls and does their work plainly. It reads the text of RTF (groups and most control words are
 * skipped), keeps the page settings, merges <<name>> fields through the events object that
 * RTF2PDF registers, saves RTF, and writes real PDF files: Helvetica text in lines, one fixed
 * line height, long lines wrapped, content streams uncompressed. The interfaces that need a
 * licence key (text cursor, PDF creator, report, attribute helper) are withheld: no key reaches
 * this engine.
 * Built by wPDF.csproj with gcc as one shared library, copied under both DLL names.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define FIELD_BASE 0x110000u /* a code point at or above this stands for field (cp - FIELD_BASE) */

typedef uint32_t cp_t;
typedef struct { cp_t *s; size_t n, cap; } Text;
typedef struct { Text name, value; int merged; } Field;
typedef struct { Text text; Field *fields; int nfields; } Editor;
typedef struct { char *s; size_t n, cap; } Buf;
typedef struct { double w, h; int rotate; Buf content; } Page;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

typedef struct {
	Editor ed[2], backup;
	int page[6]; /* width, height, left, right, top, bottom margin, in twips */
	int columns, zoom, rotation;
	void *events; /* IPDFControlEvents */
	FILE *doc;
	Page *pages;
	int npages;
} Engine;

static Engine **engines;
static int nengines;

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
/* FenleLor.IPDFControlEvents and FenleLor.IWPFieldContents */
static const GUID IID_IPDFControlEvents = {0x4B2D0681, 0xF0EB, 0x46EB, {0x8A, 0x79, 0x65, 0xA6, 0x3C, 0xE9, 0x67, 0x4A}};
static const GUID IID_IWPFieldContents = {0x1C7DCE8F, 0x8BF2, 0x48B5, {0xA2, 0x75, 0xBA, 0x20, 0x90, 0x0C, 0x1F, 0x5F}};

#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_NOTIMPL ((int32_t)0x80004001)
#define EVENT_SLOT(index) (7 + (index)) /* IUnknown and IDispatch come first in the dual vtable */
#define EV_FIELDGETTEXT 5
#define EV_ERROR 7

/* ---------- text and buffers ---------- */

static void text_push(Text *t, cp_t c)
{
	if (t->n == t->cap) {
		t->cap = t->cap ? t->cap * 2 : 64;
		t->s = realloc(t->s, t->cap * sizeof(cp_t));
	}
	t->s[t->n++] = c;
}

static void text_append(Text *t, const cp_t *s, size_t n)
{
	for (size_t i = 0; i < n; i++) text_push(t, s[i]);
}

static void text_ascii(Text *t, const char *s)
{
	while (*s) text_push(t, (unsigned char)*s++);
}

static void text_free(Text *t)
{
	free(t->s);
	memset(t, 0, sizeof *t);
}

static Text text_copy(const Text *t)
{
	Text c = {0};
	text_append(&c, t->s, t->n);
	return c;
}

static void buf_printf(Buf *b, const char *fmt, ...)
{
	va_list ap;
	va_start(ap, fmt);
	int len = vsnprintf(NULL, 0, fmt, ap);
	va_end(ap);
	if (b->n + len + 1 > b->cap) {
		b->cap = (b->n + len + 1) * 2;
		b->s = realloc(b->s, b->cap);
	}
	va_start(ap, fmt);
	vsnprintf(b->s + b->n, len + 1, fmt, ap);
	va_end(ap);
	b->n += len;
}

/* n UTF-16 units to code points, joining surrogate pairs. */
static void text_utf16(Text *t, const uint16_t *s, size_t n)
{
	for (size_t i = 0; i < n; i++) {
		cp_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		text_push(t, c);
	}
}

static size_t utf16_len(const uint16_t *s)
{
	size_t n = 0;
	while (s && s[n]) n++;
	return n;
}

/* UTF-16 file name to a malloc'd UTF-8 string. */
static char *utf8_name(const uint16_t *s)
{
	Text t = {0};
	text_utf16(&t, s, utf16_len(s));
	char *out = malloc(t.n * 4 + 1), *p = out;
	for (size_t i = 0; i < t.n; i++) {
		cp_t c = t.s[i];
		if (c < 0x80) *p++ = c;
		else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
		else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
		else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
	}
	*p = 0;
	text_free(&t);
	return out;
}

/* A BSTR: the byte count in the 4 bytes before the UTF-16 text, allocated with malloc as the
   runtime frees it. */
static uint16_t *bstr_from(const Text *t)
{
	size_t units = 0;
	for (size_t i = 0; i < t->n; i++) units += t->s[i] >= 0x10000 ? 2 : 1;
	char *p = malloc(4 + units * 2 + 2);
	*(uint32_t *)p = (uint32_t)(units * 2);
	uint16_t *s = (uint16_t *)(p + 4), *q = s;
	for (size_t i = 0; i < t->n; i++) {
		cp_t c = t->s[i];
		if (c >= 0x10000) { c -= 0x10000; *q++ = 0xD800 + (c >> 10); *q++ = 0xDC00 + (c & 0x3FF); }
		else *q++ = c;
	}
	*q = 0;
	return s;
}

static void bstr_free(uint16_t *s)
{
	free((char *)s - 4);
}

/* ---------- editors and fields ---------- */

static void editor_clear(Editor *ed)
{
	text_free(&ed->text);
	for (int i = 0; i < ed->nfields; i++) {
		text_free(&ed->fields[i].name);
		text_free(&ed->fields[i].value);
	}
	free(ed->fields);
	ed->fields = NULL;
	ed->nfields = 0;
}

static void editor_copy(Editor *to, const Editor *from)
{
	editor_clear(to);
	to->text = text_copy(&from->text);
	to->nfields = from->nfields;
	to->fields = calloc(from->nfields ? from->nfields : 1, sizeof(Field));
	for (int i = 0; i < from->nfields; i++) {
		to->fields[i].name = text_copy(&from->fields[i].name);
		to->fields[i].value = text_copy(&from->fields[i].value);
		to->fields[i].merged = from->fields[i].merged;
	}
}

/* The text as it shows: a field as its value, or as <<name>> before any merge. */
static Text editor_shown(const Editor *ed)
{
	Text t = {0};
	for (size_t i = 0; i < ed->text.n; i++) {
		cp_t c = ed->text.s[i];
		if (c < FIELD_BASE) { text_push(&t, c); continue; }
		const Field *f = &ed->fields[c - FIELD_BASE];
		if (f->merged) text_append(&t, f->value.s, f->value.n);
		else { text_ascii(&t, "<<"); text_append(&t, f->name.s, f->name.n); text_ascii(&t, ">>"); }
	}
	return t;
}

/* Each <<name>> in the text becomes a field. */
static void merge_prepare(Editor *ed)
{
	Text out = {0};
	Text *t = &ed->text;
	for (size_t i = 0; i < t->n; i++) {
		size_t end = i + 2;
		if (i + 1 < t->n && t->s[i] == '<' && t->s[i + 1] == '<') {
			while (end < t->n && t->s[end] != '<' && t->s[end] != '>' && t->s[end] != '\n' && t->s[end] < FIELD_BASE) end++;
			if (end > i + 2 && end + 1 < t->n && t->s[end] == '>' && t->s[end + 1] == '>') {
				ed->fields = realloc(ed->fields, (ed->nfields + 1) * sizeof(Field));
				Field *f = &ed->fields[ed->nfields];
				memset(f, 0, sizeof *f);
				text_append(&f->name, t->s + i + 2, end - i - 2);
				text_push(&out, FIELD_BASE + ed->nfields++);
				i = end + 1;
				continue;
			}
		}
		text_push(&out, t->s[i]);
	}
	text_free(t);
	*t = out;
}

/* ---------- events ---------- */

static void *query(void *unknown, const GUID *iid)
{
	void *out = NULL;
	void **vt = *(void ***)unknown;
	if (((int32_t (*)(void *, const GUID *, void **))vt[0])(unknown, iid, &out) != 0) return NULL;
	return out;
}

static void release(void *unknown)
{
	void **vt = *(void ***)unknown;
	((uint32_t (*)(void *))vt[2])(unknown);
}

static void set_events(Engine *e, void *unknown)
{
	if (e->events) release(e->events);
	e->events = unknown ? query(unknown, &IID_IPDFControlEvents) : NULL;
}

static void raise_error(Engine *e, int number, const char *what, const uint16_t *name)
{
	if (!e->events) return;
	Text msg = {0};
	text_ascii(&msg, what);
	text_utf16(&msg, name, utf16_len(name));
	uint16_t *b = bstr_from(&msg);
	void **vt = *(void ***)e->events;
	((int32_t (*)(void *, int32_t, uint16_t *))vt[EVENT_SLOT(EV_ERROR)])(e->events, number, b);
	bstr_free(b);
	text_free(&msg);
}

/* The engine's IWPFieldContents object handed to OnFieldGetText. */
typedef struct { void **vtbl; uint32_t refs; Text value; } Contents;

static int32_t contents_query(Contents *c, const GUID *iid, void **out)
{
	if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IDispatch, sizeof(GUID)) &&
	    memcmp(iid, &IID_IWPFieldContents, sizeof(GUID))) {
		*out = NULL;
		return E_NOINTERFACE;
	}
	c->refs++;
	*out = c;
	return 0;
}

static uint32_t contents_addref(Contents *c)
{
	return ++c->refs;
}

static uint32_t contents_release(Contents *c)
{
	uint32_t refs = --c->refs;
	if (!refs) {
		text_free(&c->value);
		free(c);
	}
	return refs;
}

static int32_t contents_notimpl(void)
{
	return E_NOTIMPL;
}

static int32_t contents_get(Contents *c, uint16_t **out)
{
	*out = bstr_from(&c->value);
	return 0;
}

static int32_t contents_put(Contents *c, const uint16_t *value)
{
	c->value.n = 0;
	if (value) text_utf16(&c->value, value, ((const uint32_t *)value)[-1] / 2);
	return 0;
}

static void *contents_vtbl[] = {
	(void *)contents_query, (void *)contents_addref, (void *)contents_release,
	(void *)contents_notimpl, (void *)contents_notimpl, (void *)contents_notimpl, (void *)contents_notimpl,
	(void *)contents_get, (void *)contents_put,
};

/* For each field, OnFieldGetText(1, name, contents); the field shows what the handler left. */
static void merge_exec(Engine *e, Editor *ed)
{
	if (!e->events) return;
	void **vt = *(void ***)e->events;
	for (int i = 0; i < ed->nfields; i++) {
		Field *f = &ed->fields[i];
		Contents *c = calloc(1, sizeof *c);
		c->vtbl = contents_vtbl;
		c->refs = 1;
		c->value = text_copy(&f->value);
		uint16_t *name = bstr_from(&f->name);
		((int32_t (*)(void *, int32_t, uint16_t *, void *))vt[EVENT_SLOT(EV_FIELDGETTEXT)])(e->events, 1, name, c);
		bstr_free(name);
		text_free(&f->value);
		f->value = text_copy(&c->value);
		f->merged = 1;
		contents_release(c);
	}
}

/* ---------- RTF ---------- */

static const char *page_words[6] = {"paperw", "paperh", "margl", "margr", "margt", "margb"};

/* Appends the text of RTF data to t; page size and margins in it set the engine's. */
static void rtf_read(Engine *e, Text *t, const unsigned char *s, size_t n)
{
	static const char *skipped[] = {"fonttbl", "colortbl", "stylesheet", "info", NULL};
	int depth = 0, skip = -1, uc = 1, fallback = 0;
	for (size_t i = 0; i < n; i++) {
		cp_t c = s[i];
		if (c == '{' || c == '}') {
			if (c == '}' && skip == depth) skip = -1;
			depth += c == '{' ? 1 : -1;
			fallback = 0;
			continue;
		}
		if (c == '\r' || c == '\n') continue;
		if (c == '\\' && i + 1 < n) {
			c = s[++i];
			if ((c | 0x20) >= 'a' && (c | 0x20) <= 'z') {
				char word[33];
				int len = 0, has_param = 0, sign = 1;
				long param = 0;
				while (i < n && ((s[i] | 0x20) >= 'a' && (s[i] | 0x20) <= 'z')) {
					if (len < 32) word[len++] = s[i];
					i++;
				}
				word[len] = 0;
				if (i < n && s[i] == '-') { sign = -1; i++; }
				while (i < n && s[i] >= '0' && s[i] <= '9') { param = param * 10 + (s[i++] - '0'); has_param = 1; }
				param *= sign;
				if (!(i < n && s[i] == ' ')) i--;
				if (skip >= 0) continue;
				for (int k = 0; skipped[k]; k++)
					if (!strcmp(word, skipped[k])) skip = depth;
				for (int k = 0; k < 6; k++)
					if (!strcmp(word, page_words[k]) && has_param) e->page[k] = (int)param;
				if (!strcmp(word, "par") || !strcmp(word, "line")) text_push(t, '\n');
				else if (!strcmp(word, "tab")) text_push(t, '\t');
				else if (!strcmp(word, "uc")) uc = (int)param;
				else if (!strcmp(word, "u")) {
					text_push(t, (cp_t)(param < 0 ? param + 65536 : param));
					fallback = uc;
				}
				continue;
			}
			if (c == '*') {
				if (skip < 0) skip = depth;
				continue;
			}
			if (c == '\'' && i + 2 < n) {
				char hex[3] = {s[i + 1], s[i + 2], 0};
				c = (cp_t)strtol(hex, NULL, 16);
				i += 2;
			} else if (c != '\\' && c != '{' && c != '}')
				continue;
		}
		if (skip >= 0) continue;
		if (fallback > 0) { fallback--; continue; }
		text_push(t, c);
	}
}

static int rtf_load(Engine *e, Editor *ed, const unsigned char *s, size_t n, int append)
{
	if (!append) editor_clear(ed);
	else if (ed->text.n && ed->text.s[ed->text.n - 1] != '\n') text_push(&ed->text, '\n');
	rtf_read(e, &ed->text, s, n);
	return 1;
}

/* Opens a named file; OnError gets the error number and text when it can't be opened. */
static FILE *open_file(Engine *e, const uint16_t *name, const char *mode, int error, const char *what)
{
	char *path = utf8_name(name);
	FILE *f = fopen(path, mode);
	free(path);
	if (!f) raise_error(e, error, what, name);
	return f;
}

static int rtf_load_file(Engine *e, Editor *ed, const uint16_t *name, int append)
{
	FILE *f = open_file(e, name, "rb", 1, "Cannot read the RTF file ");
	if (!f) return 0;
	fseek(f, 0, SEEK_END);
	long size = ftell(f);
	unsigned char *data = malloc(size > 0 ? size : 1);
	fseek(f, 0, SEEK_SET);
	size_t got = fread(data, 1, size > 0 ? size : 0, f);
	fclose(f);
	rtf_load(e, ed, data, got, append);
	free(data);
	return 1;
}

static int rtf_save(Engine *e, Editor *ed, const uint16_t *name)
{
	FILE *f = open_file(e, name, "wb", 2, "Cannot write the RTF file ");
	if (!f) return 0;
	fprintf(f, "{\\rtf1\\ansi");
	for (int k = 0; k < 6; k++) fprintf(f, "\\%s%d", page_words[k], e->page[k]);
	fputc(' ', f);
	Text t = editor_shown(ed);
	for (size_t i = 0; i < t.n; i++) {
		cp_t c = t.s[i];
		if (c == '\n') fputs("\\par\n", f);
		else if (c == '\t') fputs("\\tab ", f);
		else if (c == '\\' || c == '{' || c == '}') fprintf(f, "\\%c", c);
		else if (c >= 32 && c < 127) fputc(c, f);
		else if (c < 0x10000) fprintf(f, "\\u%d?", (int)(int16_t)c);
		else fprintf(f, "\\u%d?\\u%d?", (int)(int16_t)(0xD800 + ((c - 0x10000) >> 10)), (int)(int16_t)(0xDC00 + (c & 0x3FF)));
	}
	fputs("}\n", f);
	text_free(&t);
	return fclose(f) == 0;
}

/* ---------- PDF ---------- */

static void pdf_string(Buf *b, const cp_t *s, size_t n)
{
	buf_printf(b, "(");
	for (size_t i = 0; i < n; i++) {
		cp_t c = s[i] == '\t' ? ' ' : s[i];
		if (c == '(' || c == ')' || c == '\\') buf_printf(b, "\\%c", c);
		else if (c >= 32 && c < 127) buf_printf(b, "%c", c);
		else if (c >= 160 && c < 256) buf_printf(b, "\\%03o", c);
		else buf_printf(b, "?");
	}
	buf_printf(b, ")");
}

static Page *add_page(Engine *e, double w, double h)
{
	e->pages = realloc(e->pages, (e->npages + 1) * sizeof(Page));
	Page *p = &e->pages[e->npages++];
	memset(p, 0, sizeof *p);
	p->w = w;
	p->h = h;
	p->rotate = e->rotation;
	return p;
}

/* Lays the editor's text out into the open document; the number of PDF pages written. */
static int layout(Engine *e, Editor *ed)
{
	if (!e->doc) return 0;
	double z = (e->zoom > 0 ? e->zoom : 100) / 100.0;
	double pw = e->page[0] / 20.0 * z, ph = e->page[1] / 20.0 * z;
	double ml = e->page[2] / 20.0 * z, mr = e->page[3] / 20.0 * z, mt = e->page[4] / 20.0 * z, mb = e->page[5] / 20.0 * z;
	double size = 12 * z, lead = 14 * z, y = 0;
	int cols = e->columns > 0 ? e->columns : 1, col = cols, lines = 0, written = 0;
	int width = (int)((pw - ml - mr) / (size * 0.5));
	if (width < 1) width = 1;
	Page *page = NULL;
	Text t = editor_shown(ed);
	size_t i = 0;
	do {
		size_t end = i;
		while (end < t.n && t.s[end] != '\n') end++;
		size_t next = end + 1;
		if (end - i > (size_t)width) {
			end = i + width;
			while (end > i && t.s[end] != ' ') end--;
			if (end == i) end = i + width;
			next = t.s[end] == ' ' ? end + 1 : end;
		}
		if (!page || (lines > 0 && y < mb)) {
			if (++col >= cols) {
				page = add_page(e, pw * cols, ph);
				written++;
				col = 0;
			}
			y = ph - mt - size;
			lines = 0;
		}
		buf_printf(&page->content, "BT /F1 %.2f Tf %.2f %.2f Td ", size, col * pw + ml, y);
		pdf_string(&page->content, t.s + i, end - i);
		buf_printf(&page->content, " Tj ET\n");
		y -= lead;
		lines++;
		i = next;
	} while (i < t.n);
	text_free(&t);
	return written;
}

static void pdf_write(Engine *e)
{
	FILE *f = e->doc;
	long *offsets = malloc((4 + 2 * e->npages) * sizeof(long));
	int obj = 1;
	fputs("%PDF-1.4\n", f);
	offsets[obj] = ftell(f);
	fprintf(f, "%d 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n", obj++);
	offsets[obj] = ftell(f);
	fprintf(f, "%d 0 obj\n<< /Type /Pages /Count %d /Kids [", obj++, e->npages);
	for (int p = 0; p < e->npages; p++) fprintf(f, " %d 0 R", 4 + 2 * p);
	fputs(" ] >>\nendobj\n", f);
	offsets[obj] = ftell(f);
	fprintf(f, "%d 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>\nendobj\n", obj++);
	for (int p = 0; p < e->npages; p++) {
		Page *pg = &e->pages[p];
		offsets[obj] = ftell(f);
		fprintf(f, "%d 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 %.2f %.2f] /Rotate %d "
		        "/Resources << /Font << /F1 3 0 R >> >> /Contents %d 0 R >>\nendobj\n", obj, pg->w, pg->h, pg->rotate, obj + 1);
		obj++;
		offsets[obj] = ftell(f);
		fprintf(f, "%d 0 obj\n<< /Length %zu >>\nstream\n", obj++, pg->content.n);
		if (pg->content.n) fwrite(pg->content.s, 1, pg->content.n, f);
		fputs("\nendstream\nendobj\n", f);
	}
	long xref = ftell(f);
	fprintf(f, "xref\n0 %d\n0000000000 65535 f \n", obj);
	for (int k = 1; k < obj; k++) fprintf(f, "%010ld 00000 n \n", offsets[k]);
	fprintf(f, "trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", obj, xref);
	free(offsets);
}

/* ---------- exports ---------- */

static Engine *engine(int env)
{
	return env > 0 && env <= nengines ? engines[env - 1] : NULL;
}

EXPORT int WPDF_Initialize(void)
{
	Engine *e = calloc(1, sizeof *e);
	int init[6] = {11906, 16838, 1440, 1440, 1440, 1440};
	memcpy(e->page, init, sizeof init);
	e->columns = 1;
	e->zoom = 100;
	engines = realloc(engines, (nengines + 1) * sizeof(Engine *));
	engines[nengines++] = e;
	return nengines;
}

EXPORT int WPDF_BeginDoc(int env, const uint16_t *fileName, int UseStream)
{
	Engine *e = engine(env);
	(void)UseStream;
	if (!e || e->doc || !fileName || !fileName[0]) return 0;
	char *path = utf8_name(fileName);
	e->doc = fopen(path, "wb");
	free(path);
	return e->doc != NULL;
}

EXPORT void WPDF_EndDoc(int env)
{
	Engine *e = engine(env);
	if (!e || !e->doc) return;
	if (!e->npages) add_page(e, e->page[0] / 20.0, e->page[1] / 20.0);
	pdf_write(e);
	fclose(e->doc);
	e->doc = NULL;
	for (int p = 0; p < e->npages; p++) free(e->pages[p].content.s);
	free(e->pages);
	e->pages = NULL;
	e->npages = 0;
}

EXPORT void WPDF_Finalize(int env)
{
	Engine *e = engine(env);
	if (!e) return;
	WPDF_EndDoc(env);
	set_events(e, NULL);
	editor_clear(&e->ed[0]);
	editor_clear(&e->ed[1]);
	editor_clear(&e->backup);
	free(e);
	engines[env - 1] = NULL;
}

EXPORT int WPDF_ExecCommand(int env, int id, int Value, const void *Text, int TextLen)
{
	Engine *e = engine(env);
	(void)TextLen;
	if (!e) return 0;
	switch (id) {
	case 20:
		set_events(e, Text ? (void *)Text : (void *)(intptr_t)Value);
		return 1;
	case 1000:
	case 1001:
		return 1;
	case 1002:
	case 1003:
		return rtf_load_file(e, &e->ed[0], Text, id == 1003);
	case 1030:
	case 1031:
		return Text ? rtf_load(e, &e->ed[0], Text, strlen(Text), id == 1031) : 0;
	case 1004:
		merge_prepare(&e->ed[0]);
		return 1;
	case 1005:
		merge_exec(e, &e->ed[0]);
		return 1;
	case 1006:
		return rtf_save(e, &e->ed[0], Text);
	case 1007:
		editor_copy(&e->backup, &e->ed[0]);
		return 1;
	case 1008:
		editor_copy(&e->ed[0], &e->backup);
		return 1;
	case 1010: case 1011: case 1012: case 1013: case 1014: case 1015:
		if (Value != -1) e->page[id - 1010] = Value;
		return e->page[id - 1010];
	case 1020:
		e->columns = Value;
		return 1;
	case 1021:
		e->rotation = Value;
		return 1;
	case 1022:
		e->zoom = Value;
		return 1;
	case 1100:
	case 1305:
		return layout(e, &e->ed[0]);
	case 1306:
		return layout(e, &e->ed[1]);
	}
	return 0;
}

/* 1301, 1302 (text cursors), 1303 (PDF creator), 1304 (report), 1307 (attribute helper): these
   interfaces need a licence key, and none reaches this engine, so it answers NULL. */
EXPORT void *WPDF_ExecCommandIntPtr(int env, int id, int Value, const uint16_t *Text, int TextLen)
{
	(void)env; (void)id; (void)Value; (void)Text; (void)TextLen;
	return NULL;
}
