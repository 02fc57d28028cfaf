/* Stand-in for the native IP2Lib64.dll and IP2Lib32.dll, which can't be had here: built from this
   one source with gcc. Its one export, CallIp, runs Ip2.exe from the folder named by IP2_HOME. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define FLAGS_USE_THREAD 1
#define RESULT_FILE_NOT_FOUND 7
#define RESULT_CANNOT_CREATE_THREAD -99

typedef struct
{
    char exe[4096];
    char arg[4096];
    int csi;
} Call;

/* Runs Ip2 and returns its exit code. */
static int run(Call *call)
{
    pid_t pid = fork();
    int status;
    if (pid == 0)
    {
        if (call->csi)
            execl(call->exe, call->exe, "-csi", call->arg, (char *)NULL);
        else
            execl(call->exe, call->exe, call->arg, (char *)NULL);
        _exit(127);
    }
    if (pid < 0 || waitpid(pid, &status, 0) < 0)
        return -1;
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}

static void *start(void *call)
{
    run(call);
    free(call);
    return NULL;
}

int CallIp(int flags, const char *key, const char *path)
{
    const char *home = getenv("IP2_HOME");
    Call *call;
    pthread_t thread;
    int result;
    if (home == NULL)
        return RESULT_FILE_NOT_FOUND;
    call = calloc(1, sizeof(Call));
    snprintf(call->exe, sizeof(call->exe), "%s/Ip2.exe", home);
    if (access(call->exe, X_OK) != 0)
    {
        free(call);
        return RESULT_FILE_NOT_FOUND;
    }
    call->csi = key != NULL && key[0] != '\0';
    if (call->csi)
        snprintf(call->arg, sizeof(call->arg), "%s", key);
    else if (path != NULL && path[0] != '@' && strchr(path, '/') == NULL)
        snprintf(call->arg, sizeof(call->arg), "%s/%s", home, path);
    else
        snprintf(call->arg, sizeof(call->arg), "%s", path != NULL ? path : "");
    if (!(flags & FLAGS_USE_THREAD))
    {
        result = run(call);
        free(call);
        return result;
    }
    if (pthread_create(&thread, NULL, start, call) != 0)
    {
        free(call);
        return RESULT_CANNOT_CREATE_THREAD;
    }
    pthread_detach(thread);
    return 0;
}
