/*
 * Stand-in for the game pes2012 (not part of this project): a process named pes2012 that
 * maps FILE at ADDR and waits until it is ended, so that the editor can read and write a
 * player's bytes in its memory and what it writes lands in FILE.
 *
 * Usage: pes2012 ADDR FILE   (ADDR in hex, for example 0x20000000)
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    if (argc != 3)
    {
        fprintf(stderr, "usage: %s ADDR FILE\n", argv[0]);
        return 2;
    }
    void *addr = (void *)strtoul(argv[1], NULL, 16);
    int fd = open(argv[2], O_RDWR);
    struct stat st;
    if (fd < 0 || fstat(fd, &st) != 0)
    {
        perror(argv[2]);
        return 1;
    }
    void *map = mmap(addr, st.st_size, PROT_READ | PROT_WRITE, MAP_SHARED | MAP_FIXED_NOREPLACE, fd, 0);
    if (map == MAP_FAILED || map != addr)
    {
        perror("mmap");
        return 1;
    }
    printf("pes2012: %s mapped at %p\n", argv[2], map);
    fflush(stdout);
    for (;;)
        pause();
}
