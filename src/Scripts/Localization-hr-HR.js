// Client texts for the hr-HR culture (the public pages' script needs none of its own).
