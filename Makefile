# make: builds every part; make test: runs the tests; make demo / make example FILE=...: starts them.
# Windows Forms needs a display, which xvfb-run gives; libstagesl.so stands in for stagesl.dll.
STAGESL = stubs/stagesl/libstagesl.so
RUN = LD_LIBRARY_PATH=$(CURDIR)/stubs/stagesl xvfb-run -a
FILE ?= README.md

all: $(STAGESL)
	dotnet build tests/tests.csproj
	dotnet build AxijactivexLib/example/example.csproj

$(STAGESL): stubs/stagesl/stagesl.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

test: all
	$(RUN) dotnet test tests/tests.csproj --no-build

demo: all
	$(RUN) mono stagesldemo/bin/Debug/net48/stagesldemo.exe

example: all
	$(RUN) mono AxijactivexLib/example/bin/Debug/net48/example.exe $(FILE)

.PHONY: all test demo example
