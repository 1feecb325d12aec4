/*
 * Stand-in for winmm.dll's buffered file calls that the module makes to write a wave file:
 * mmioOpenA, mmioCreateChunk, mmioWrite, mmioAscend and mmioClose. It writes real RIFF files.
 * Handles are small integers. A chunk's info is the 20-byte _MMCKINFO: ckid, cksize, fccType,
 * dwDataOffset, dwFlags.
 */
#include <stdint.h>
#include <stdio.h>

#define MMIO_WRITE 0x1
#define MMIO_READWRITE 0x2
#define MMIO_CREATE 0x1000
#define MMIO_CREATERIFF 0x20
#define MMIO_CREATELIST 0x40
#define MMIO_DIRTY 0x10000000
#define MMIOERR_CANNOTSEEK 266
#define MMIOERR_CANNOTWRITE 268
#define MMIOERR_INVALIDFILE 272
#define MAX_FILES 64

struct chunk_info {
	uint32_t ckid, cksize, fccType, dwDataOffset, dwFlags;
};

static FILE *files[MAX_FILES + 1];

static FILE *file_of(intptr_t handle)
{
	return handle > 0 && handle <= MAX_FILES ? files[handle] : NULL;
}

intptr_t mmioOpenA(const char *name, void *info, uint32_t flags)
{
	(void)info;
	const char *mode = (flags & MMIO_CREATE) ? "w+b" : (flags & (MMIO_WRITE | MMIO_READWRITE)) ? "r+b" : "rb";
	for (intptr_t handle = 1; handle <= MAX_FILES; handle++) {
		if (files[handle] == NULL) {
			files[handle] = fopen(name, mode);
			return files[handle] != NULL ? handle : 0;
		}
	}
	return 0;
}

static int write_word(FILE *file, uint32_t value)
{
	return fwrite(&value, 4, 1, file) == 1;
}

uint32_t mmioCreateChunk(intptr_t handle, struct chunk_info *chunk, uint32_t flags)
{
	FILE *file = file_of(handle);
	if (file == NULL)
		return MMIOERR_INVALIDFILE;
	if (flags & MMIO_CREATERIFF)
		chunk->ckid = 0x46464952; /* "RIFF" */
	if (flags & MMIO_CREATELIST)
		chunk->ckid = 0x5453494c; /* "LIST" */
	if (!write_word(file, chunk->ckid) || !write_word(file, chunk->cksize))
		return MMIOERR_CANNOTWRITE;
	/* The data of a RIFF or LIST chunk begins with its form type. */
	chunk->dwDataOffset = (uint32_t)ftell(file);
	if ((flags & (MMIO_CREATERIFF | MMIO_CREATELIST)) && !write_word(file, chunk->fccType))
		return MMIOERR_CANNOTWRITE;
	chunk->dwFlags = MMIO_DIRTY;
	return 0;
}

int32_t mmioWrite(intptr_t handle, const char *buffer, int32_t count)
{
	FILE *file = file_of(handle);
	if (file == NULL || count < 0 || fwrite(buffer, 1, count, file) != (size_t)count)
		return -1;
	return count;
}

/* Leaves a chunk: a written one gets its size and, if odd, a pad byte; the position moves past it. */
uint32_t mmioAscend(intptr_t handle, struct chunk_info *chunk, uint32_t flags)
{
	(void)flags;
	FILE *file = file_of(handle);
	if (file == NULL)
		return MMIOERR_INVALIDFILE;
	if (chunk->dwFlags & MMIO_DIRTY) {
		long end = ftell(file);
		uint32_t size = (uint32_t)(end - chunk->dwDataOffset);
		if (size != chunk->cksize) {
			if (fseek(file, chunk->dwDataOffset - 4, SEEK_SET) != 0 || !write_word(file, size))
				return MMIOERR_CANNOTWRITE;
			chunk->cksize = size;
		}
		chunk->dwFlags &= ~MMIO_DIRTY;
	}
	if (fseek(file, chunk->dwDataOffset + chunk->cksize, SEEK_SET) != 0)
		return MMIOERR_CANNOTSEEK;
	if ((chunk->cksize & 1) && fputc(0, file) == EOF)
		return MMIOERR_CANNOTWRITE;
	return 0;
}

uint32_t mmioClose(intptr_t handle, uint32_t flags)
{
	(void)flags;
	FILE *file = file_of(handle);
	if (file == NULL)
		return MMIOERR_INVALIDFILE;
	files[handle] = NULL;
	return fclose(file) == 0 ? 0 : MMIOERR_CANNOTWRITE;
}
