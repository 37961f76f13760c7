/*
 * Stand-in for the network controller board and its driver library (a device: not rebuilt).
 * It exports the Cub*, NFS_Cub*, PCI1_Cub*, PCIE_Cub* and PCIL_Cub* entries and PCIE_chk, all
 * driving the same board memory, so every board class of the program runs on it.
 *
 * Settings (environment):
 *   CUB_DEVICE_BOARDS   boards found, ids 0..n-1 (default 1); opening another id returns -1.
 *   CUB_DEVICE_NETWORK  path of the network file, the other stations (default: none).
 * Network file: one station a line, "SA TYPE DOSA WORD [STATUS ...]", numbers in C notation
 * (0x.. hex), '#' starts a comment. It is read again whenever it changes.
 *
 * Board memory (byte addresses, 16-bit words):
 *   0x000-0x1FF station memory, 8 bytes a station at SA*8; while auto transfer runs, each listed
 *               station up to the final station shows its WORD there.
 *   0x200       mail send buffer.
 *   0x300/0x310 RFR (listed stations present) and MFR (those plus the own area while started
 *               with 0x0100 and at least one other station is present).
 *   0x344       mail send errors, written 1s clear: bit 1 absent station, bit 5 network stopped.
 *   0x346       mail send control: a write with 0x4000 sends MAILSIZE (low byte) units of 8 bytes
 *               to DST (bits 8-13); the send completes at once, so 0x4000 reads back clear.
 *   0x348/0x34A receive buffer 0/1 control: 0x4000 enables; an arrival clears it and sets 0x8000.
 *   0x352/0x354 final station, written and read.  0x356 basic control: own SA in bits 0-5, own
 *               width in bits 8-13; 0x01C0 after a reset.
 *   0x360/0x362 interrupt 0/1 status, written 1s clear; mail arrival sets bit 0 of interrupt 0
 *               and counts.  0x364 system status, written 1s clear.  0x366 system control.
 *   0x400/0x500 mail receive buffers 0 and 1.
 * A status request mail "CUnet ?\r" to a listed station is answered in receive buffer 0 once it
 * is enabled: TYPE in bytes 0-4, 'A' in byte 8, DOSA in byte 11, STATUS from byte 12 on.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define MAX_BOARDS 16
#define MEM_SIZE 0x600

typedef struct {
	int present;
	char type[6];
	unsigned char dosa;
	unsigned long long word;
	unsigned char status[244];
	int status_len;
} station;

typedef struct {
	unsigned char mem[MEM_SIZE];
	int auto_trans;
	unsigned int count0, count1;
	int reply_pending;
	unsigned char reply[256];
} board;

static board boards[MAX_BOARDS];
static station stations[64];
static unsigned int last_error;
static struct stat network_stat;

static int board_count(void)
{
	const char *s = getenv("CUB_DEVICE_BOARDS");
	int n = s ? atoi(s) : 1;
	return n < 0 ? 0 : (n > MAX_BOARDS ? MAX_BOARDS : n);
}

static unsigned short get16(board *b, unsigned int addr)
{
	return (unsigned short)(b->mem[addr] | (b->mem[addr + 1] << 8));
}

static void put16(board *b, unsigned int addr, unsigned short v)
{
	b->mem[addr] = (unsigned char)v;
	b->mem[addr + 1] = (unsigned char)(v >> 8);
}

static void put64(board *b, unsigned int addr, unsigned long long v)
{
	for (int i = 0; i < 8; i++)
		b->mem[addr + i] = (unsigned char)(v >> (8 * i));
}

static void read_network(void)
{
	const char *path = getenv("CUB_DEVICE_NETWORK");
	struct stat st;
	char line[1024];
	FILE *f;
	if (path == NULL || stat(path, &st) != 0) {
		memset(stations, 0, sizeof stations);
		memset(&network_stat, 0, sizeof network_stat);
		return;
	}
	if (st.st_mtim.tv_sec == network_stat.st_mtim.tv_sec && st.st_mtim.tv_nsec == network_stat.st_mtim.tv_nsec
	    && st.st_size == network_stat.st_size && st.st_ino == network_stat.st_ino)
		return;
	f = fopen(path, "r");
	if (f == NULL)
		return;
	network_stat = st;
	memset(stations, 0, sizeof stations);
	while (fgets(line, sizeof line, f)) {
		char *p = strchr(line, '#'), *end, type[6];
		unsigned long sa, dosa;
		unsigned long long word;
		if (p)
			*p = 0;
		sa = strtoul(line, &end, 0);
		if (end == line || sa > 63 || sscanf(end, "%5s", type) != 1)
			continue;
		p = strstr(end, type) + strlen(type);
		dosa = strtoul(p, &end, 0);
		if (end == p)
			continue;
		p = end;
		word = strtoull(p, &end, 0);
		if (end == p)
			continue;
		station *s = &stations[sa];
		s->present = 1;
		strcpy(s->type, type);
		s->dosa = (unsigned char)dosa;
		s->word = word;
		for (p = end; s->status_len < (int)sizeof s->status; p = end) {
			unsigned long v = strtoul(p, &end, 0);
			if (end == p)
				break;
			s->status[s->status_len++] = (unsigned char)v;
		}
	}
	fclose(f);
}

static int own_area(board *b, int sa)
{
	unsigned short bsc = get16(b, 0x356);
	int own = bsc & 0x3F, width = (bsc >> 8) & 0x3F;
	return sa >= own && sa < own + width;
}

static int listed(board *b, int sa)
{
	return stations[sa].present && sa <= (get16(b, 0x354) & 0x3F) && !own_area(b, sa);
}

/* Brings the station memory, RFR and MFR up to the network file. */
static void refresh(board *b)
{
	unsigned long long rfr = 0, mfr;
	read_network();
	if (b->auto_trans)
		for (int sa = 0; sa < 64; sa++)
			if (listed(b, sa)) {
				rfr |= 1ULL << sa;
				put64(b, sa * 8, stations[sa].word);
			}
	mfr = rfr;
	if (rfr != 0 && (get16(b, 0x366) & 0x0100))
		for (int sa = 0; sa < 64; sa++)
			if (own_area(b, sa))
				mfr |= 1ULL << sa;
	put64(b, 0x300, rfr);
	put64(b, 0x310, mfr);
}

static void deliver_reply(board *b)
{
	if (!b->reply_pending || !(get16(b, 0x348) & 0x4000))
		return;
	memcpy(b->mem + 0x400, b->reply, sizeof b->reply);
	b->reply_pending = 0;
	put16(b, 0x348, 0x8000);
	put16(b, 0x360, get16(b, 0x360) | 1);
	b->count0++;
}

static void send_mail(board *b, unsigned short ctl)
{
	int dst = (ctl >> 8) & 0x3F, size = ctl & 0xFF;
	unsigned short err = 0;
	refresh(b);
	if (!b->auto_trans || !(get16(b, 0x366) & 0x0100))
		err = 0x20;
	else if (!listed(b, dst))
		err = 0x02;
	else if (size >= 1 && memcmp(b->mem + 0x200, "CUnet ?\r", 8) == 0) {
		station *s = &stations[dst];
		memset(b->reply, 0, sizeof b->reply);
		memcpy(b->reply, s->type, 5);
		b->reply[8] = 'A';
		b->reply[11] = s->dosa;
		memcpy(b->reply + 12, s->status, s->status_len);
		b->reply_pending = 1;
	}
	put16(b, 0x344, err);
	put16(b, 0x346, ctl & ~0x4000);
	deliver_reply(b);
}

static int write_word(board *b, unsigned int addr, unsigned short v)
{
	if (addr + 1 >= MEM_SIZE || (addr & 1))
		return 0;
	switch (addr) {
	case 0x344: case 0x360: case 0x362: case 0x364:
		put16(b, addr, get16(b, addr) & ~v);
		break;
	case 0x346:
		if (v & 0x4000)
			send_mail(b, v);
		else
			put16(b, addr, v);
		break;
	case 0x348:
		put16(b, addr, v);
		deliver_reply(b);
		break;
	case 0x352:
		put16(b, 0x352, v);
		put16(b, 0x354, v);
		break;
	default:
		put16(b, addr, v);
	}
	return 1;
}

static int read_word(board *b, unsigned int addr, unsigned short *v)
{
	if (addr + 1 >= MEM_SIZE || (addr & 1))
		return 0;
	refresh(b);
	*v = get16(b, addr);
	return 1;
}

static board *get_board(void *h)
{
	for (int i = 0; i < MAX_BOARDS; i++)
		if (h == &boards[i])
			return &boards[i];
	last_error = 1;
	return NULL;
}

static void *open_handle(int id)
{
	if (id < 0 || id >= board_count()) {
		last_error = 2;
		return (void *)-1;
	}
	return &boards[id];
}

static int reset_board(void *h)
{
	board *b = get_board(h);
	if (b == NULL)
		return 0;
	memset(b, 0, sizeof *b);
	put16(b, 0x356, 0x01C0);
	return 1;
}

static int search_board(unsigned char *count, unsigned char *ids)
{
	*count = (unsigned char)board_count();
	for (int i = 0; i < *count; i++)
		ids[i] = (unsigned char)i;
	return 1;
}

static int read_data(void *h, unsigned short adr, unsigned short len, void *buf)
{
	board *b = get_board(h);
	int ok = b != NULL;
	for (int i = 0; ok && i < len; i++)
		ok = read_word(b, adr + 2u * i, (unsigned short *)buf + i);
	return ok;
}

static int write_data(void *h, unsigned short adr, unsigned short len, void *buf)
{
	board *b = get_board(h);
	int ok = b != NULL;
	for (int i = 0; ok && i < len; i++)
		ok = write_word(b, adr + 2u * i, ((unsigned short *)buf)[i]);
	return ok;
}

static int auto_trans(void *h, int on)
{
	board *b = get_board(h);
	if (b == NULL)
		return 0;
	b->auto_trans = on;
	refresh(b);
	return 1;
}

static int get_status(void *h, unsigned int addr, unsigned short *v)
{
	board *b = get_board(h);
	return b != NULL && read_word(b, addr, v);
}

static int clear_status(void *h, unsigned int addr, unsigned short v)
{
	board *b = get_board(h);
	return b != NULL && write_word(b, addr, v);
}

/* One set of library entries; the sets differ only in their names. */
#define ENTRIES(P, COUNT_T) \
	unsigned int P##GetLastError(void) { return last_error; } \
	unsigned int P##GetVersion(void) { return 0x0100; } \
	void *P##OpenHandle(int id) { return open_handle(id); } \
	int P##CloseHandle(void *h) { return get_board(h) != NULL; } \
	int P##ReadWord(void *h, unsigned int a, unsigned short *v) { board *b = get_board(h); return b && read_word(b, a, v); } \
	int P##WriteWord(void *h, unsigned int a, unsigned short v) { board *b = get_board(h); return b && write_word(b, a, v); } \
	int P##ReadData(void *h, unsigned short a, unsigned short n, void *p) { return read_data(h, a, n, p); } \
	int P##WriteData(void *h, unsigned short a, unsigned short n, void *p) { return write_data(h, a, n, p); } \
	int P##ReadProtect(void *h, unsigned short sa, void *p) { return read_data(h, (unsigned short)(sa * 8), 4, p); } \
	int P##WriteProtect(void *h, unsigned short sa, void *p) { return write_data(h, (unsigned short)(sa * 8), 4, p); } \
	int P##StartAutoTrans(void *h, unsigned short interval) { return auto_trans(h, 1); } \
	int P##StopAutoTrans(void *h) { return auto_trans(h, 0); } \
	int P##SearchBoard(unsigned char *count, unsigned char *ids) { return search_board(count, ids); } \
	int P##GetInterrupt0StatusInfo(void *h, unsigned short *v) { return get_status(h, 0x360, v); } \
	int P##GetInterrupt1StatusInfo(void *h, unsigned short *v) { return get_status(h, 0x362, v); } \
	int P##ClearInterrupt0StatusInfo(void *h, unsigned short v) { return clear_status(h, 0x360, v); } \
	int P##ClearInterrupt1StatusInfo(void *h, unsigned short v) { return clear_status(h, 0x362, v); } \
	int P##GetInterrupt0Count(void *h, COUNT_T *c) { board *b = get_board(h); if (b) *c = (COUNT_T)b->count0; return b != NULL; } \
	int P##GetInterrupt1Count(void *h, COUNT_T *c) { board *b = get_board(h); if (b) *c = (COUNT_T)b->count1; return b != NULL; } \
	int P##ClearInterrupt0Count(void *h) { board *b = get_board(h); if (b) b->count0 = 0; return b != NULL; } \
	int P##ClearInterrupt1Count(void *h) { board *b = get_board(h); if (b) b->count1 = 0; return b != NULL; }

ENTRIES(Cub, int)
ENTRIES(NFS_Cub, int)
ENTRIES(PCI1_Cub, int)
ENTRIES(PCIE_Cub, int)
ENTRIES(PCIL_Cub, unsigned char)

int CubResetMKY43(void *h) { return reset_board(h); }
int PCI1_CubResetBoard(void *h) { return reset_board(h); }
int PCIE_CubResetBoard(void *h) { return reset_board(h); }
int PCIE_chk(void) { return board_count() > 0; }
int PCIL_CubCountDevice(void) { return board_count(); }
int PCIL_CubBoardID(void *h) { board *b = get_board(h); return b ? (int)(b - boards) : -1; }
