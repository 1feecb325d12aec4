/*
 * Stand-in for MSVCR71.dll, the C runtime part: the calls that Security's module makes into the
 * C runtime (new, new[], delete, delete[], memmove_s, _invalid_parameter_noinfo, _cexit).
 * ceil comes from libm, which this library is linked with.
 *
 * The module keeps the addresses of its blocks in 32-bit fields, as the 32-bit program did, so
 * every block lies in one region of its own below 2 GB.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#define REGION_SIZE (1u << 30)
#define CLASSES 32

/* A block's header keeps its size class; a free block links to the next free one of its class. */
struct header {
	uint32_t size_class;
	uint32_t unused;
	struct header *next_free;
};

#define HEADER_SIZE 16

static pthread_mutex_t heap_lock = PTHREAD_MUTEX_INITIALIZER;
static char *region, *region_top, *region_end;
static struct header *free_lists[CLASSES];

static int reserve_region(void)
{
	/* Step through hints below 2 GB until one whole region is free there. */
	for (uintptr_t hint = 0x10000000u; hint + REGION_SIZE <= 0x80000000u; hint += 0x10000000u) {
		void *p = mmap((void *)hint, REGION_SIZE, PROT_READ | PROT_WRITE,
			MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
		if (p == MAP_FAILED)
			continue;
		if ((uintptr_t)p != hint) {
			munmap(p, REGION_SIZE);
			continue;
		}
		region = region_top = p;
		region_end = region + REGION_SIZE;
		return 1;
	}
	return 0;
}

static void *low_alloc(size_t size)
{
	unsigned size_class = 5;
	while (size_class < CLASSES && ((size_t)1 << size_class) < size + HEADER_SIZE)
		size_class++;
	if (size_class >= CLASSES)
		return NULL;
	void *result = NULL;
	pthread_mutex_lock(&heap_lock);
	if (region != NULL || reserve_region()) {
		struct header *block = free_lists[size_class];
		if (block != NULL) {
			free_lists[size_class] = block->next_free;
		} else if ((size_t)(region_end - region_top) >= ((size_t)1 << size_class)) {
			block = (struct header *)region_top;
			region_top += (size_t)1 << size_class;
			block->size_class = size_class;
		}
		if (block != NULL)
			result = (char *)block + HEADER_SIZE;
	}
	pthread_mutex_unlock(&heap_lock);
	return result;
}

static void low_free(void *p)
{
	if (p == NULL)
		return;
	struct header *block = (struct header *)((char *)p - HEADER_SIZE);
	pthread_mutex_lock(&heap_lock);
	block->next_free = free_lists[block->size_class];
	free_lists[block->size_class] = block;
	pthread_mutex_unlock(&heap_lock);
}

/* operator new and new[]: a failed allocation is an uncaught std::bad_alloc, which ends the process. */
static void *allocate_or_end(uint32_t size)
{
	void *p = low_alloc(size);
	if (p == NULL) {
		fprintf(stderr, "This application has requested the Runtime to terminate it: bad allocation of %u bytes.\n", size);
		abort();
	}
	return p;
}

void *new(uint32_t size)
{
	return allocate_or_end(size);
}

void *NewArray(uint32_t size)
{
	return allocate_or_end(size);
}

void delete(void *p)
{
	low_free(p);
}

void DeleteArray(void *p)
{
	low_free(p);
}

/* The runtime's default invalid-parameter handler ends the process. */
void _invalid_parameter_noinfo(void)
{
	fprintf(stderr, "Invalid parameter passed to C runtime function.\n");
	abort();
}

int memmove_s(void *dest, uint32_t dest_size, const void *src, uint32_t count)
{
	if (count == 0)
		return 0;
	if (dest == NULL || src == NULL) {
		_invalid_parameter_noinfo();
		return EINVAL;
	}
	if (count > dest_size) {
		_invalid_parameter_noinfo();
		return ERANGE;
	}
	memmove(dest, src, count);
	return 0;
}

/* Ends the C runtime's part of the process without leaving it: flushes every open stream. */
void _cexit(void)
{
	fflush(NULL);
}
