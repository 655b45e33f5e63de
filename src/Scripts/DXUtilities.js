// Shared client helpers of the DevExpress pages; the pages' own script needs none yet.
