/*
 * Stand-in for OpenCV 1.1's cv110.dll, where the module declares both image calls it makes.
 * cvLoadImage decodes the file with stb_image into a 32-bit IplImage as OpenCV 1.x gives it:
 * 8 bits a channel, 3 channels in BGR order when colour is asked for and 1 for grey, rows padded
 * to 4 bytes; a file that can't be read gives null. cvReleaseImage frees it and clears the
 * caller's pointer. Header and pixels come from the C runtime stand-in's heap below 2 GB,
 * because the module reads their addresses as 32-bit fields.
 */
#include <stdint.h>
#include <string.h>
#include <stb/stb_image.h>

void *NewArray(uint32_t size);
void DeleteArray(void *p);

#define FIELD(image, offset) (*(int32_t *)((char *)(image) + (offset)))

void *cvLoadImage(const char *filename, int iscolor)
{
	int width, height, file_channels;
	int channels = iscolor == 0 ? 1 : 3;
	unsigned char *pixels = stbi_load(filename, &width, &height, &file_channels, channels);
	if (pixels == NULL)
		return NULL;
	int width_step = (width * channels + 3) & ~3;
	char *image = NewArray(112);
	unsigned char *data = NewArray((uint32_t)width_step * height);
	memset(image, 0, 112);
	FIELD(image, 0) = 112;
	FIELD(image, 8) = channels;
	FIELD(image, 16) = 8;
	memcpy(image + 20, channels == 3 ? "RGB" : "GRAY", 4);
	memcpy(image + 24, channels == 3 ? "BGR" : "GRAY", 4);
	FIELD(image, 36) = 4;
	FIELD(image, 40) = width;
	FIELD(image, 44) = height;
	FIELD(image, 64) = width_step * height;
	FIELD(image, 68) = (int32_t)(uintptr_t)data;
	FIELD(image, 72) = width_step;
	FIELD(image, 108) = (int32_t)(uintptr_t)data;
	for (int y = 0; y < height; y++) {
		unsigned char *from = pixels + (size_t)y * width * channels;
		unsigned char *to = data + (size_t)y * width_step;
		memset(to, 0, width_step);
		for (int x = 0; x < width * channels; x += channels) {
			to[x] = from[x + channels - 1];
			if (channels == 3) {
				to[x + 1] = from[x + 1];
				to[x + 2] = from[x];
			}
		}
	}
	stbi_image_free(pixels);
	return image;
}

void cvReleaseImage(void **image)
{
	if (image == NULL || *image == NULL)
		return;
	DeleteArray((void *)(uintptr_t)*(uint32_t *)((char *)*image + 108));
	DeleteArray(*image);
	*image = NULL;
}
